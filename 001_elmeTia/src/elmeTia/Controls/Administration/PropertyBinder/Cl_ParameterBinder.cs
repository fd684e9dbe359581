/*
 * Binds controls to named parameters and copies values in both directions. Bind adds each control
 * and parameter-name pair to an ordered list and returns the binder, so calls can be chained.
 * BindToControls reads every bound name through the I_Parameters indexer and converts the value to
 * suit the control's type. BindToParameters writes each control's value back under the same name,
 * and Save leaves storage to SaveParameters. The switch takes the first case that matches, so
 * LookUpEdit has to come before TextEdit, which it derives from in DevExpress.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.Administration.Model;
using elmeTia.Controls.BaseForms.Utilities;
using elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections;

namespace elmeTia.Controls.Administration.PropertyBinder
{
    /// <summary>
    /// Powiązania kontrolek z parametrami: w obie strony i zapis parametrów.
    /// </summary>
    public interface I_Bindable<TControl>
    {
        I_Bindable<TControl> Bind(TControl vrpControl, string vrpParameterName);

        /// <summary>Wartości parametrów do kontrolek.</summary>
        void BindToControls();

        /// <summary>Wartości kontrolek do parametrów.</summary>
        void BindToParameters();

        void Save();
    }

    /// <summary>
    /// Wiąże kontrolkę z parametrem o danej nazwie: pole wyboru z wartością logiczną, pole tekstowe
    /// z tekstem, listę rozwijaną z identyfikatorem (lub tekstem, gdy jej wartością jest tekst),
    /// pozostałe edytory z ich wartością (EditValue).
    /// </summary>
    public class Cl_ParameterBinder : I_Bindable<Control>
    {
        private readonly I_Parameters vrcParameters;
        /// <summary>
        /// This is a list, not a dictionary, so insertion order is kept and duplicates are allowed.
        /// If a name is bound twice, BindToParameters writes both values and the later binding
        /// wins.
        /// </summary>
        private readonly List<KeyValuePair<Control, string>> vrcBinds = new List<KeyValuePair<Control, string>>();

        public Cl_ParameterBinder(I_Parameters vrpParameters)
        {
            vrcParameters = vrpParameters;
        }

        /// <summary>
        /// Nothing is checked here. A null control or a repeated pair is stored as given, and the
        /// returned binder lets the Bind calls be chained.
        /// </summary>
        public I_Bindable<Control> Bind(Control vrpControl, string vrpParameterName)
        {
            vrcBinds.Add(new KeyValuePair<Control, string>(vrpControl, vrpParameterName));
            return this;
        }

        public void BindToControls()
        {
            // Each bound name goes through the indexer. What comes back for an unknown name is up
            // to the I_Parameters implementation.
            foreach (var vrlBind in vrcBinds) SetControlValue(vrlBind.Key, vrcParameters[vrlBind.Value]);
        }

        public void BindToParameters()
        {
            foreach (var vrlBind in vrcBinds) vrcParameters[vrlBind.Value] = GetControlValue(vrlBind.Key);
        }

        public void Save()
        {
            vrcParameters.SaveParameters();
        }

        private static void SetControlValue(Control vrpControl, object vrpValue)
        {
            // Null, DBNull and any value whose invariant text is empty all count as empty. Zero is
            // not empty: 0 becomes "0".
            bool vrlEmpty = vrpValue == null || vrpValue is DBNull || Convert.ToString(vrpValue, CultureInfo.InvariantCulture) == string.Empty;
            switch (vrpControl)
            {
                case CheckEdit vrlCheck:
                    string vrlFlag = Convert.ToString(vrpValue, CultureInfo.InvariantCulture);
                    // The box is ticked only for "1" or "True" in any letter case. A stored bool
                    // true becomes "True" and is ticked. Values such as "0", "yes" or "" leave it
                    // unticked.
                    vrlCheck.Checked = !vrlEmpty && (vrlFlag == "1" || string.Equals(vrlFlag, bool.TrueString, StringComparison.OrdinalIgnoreCase));
                    break;
                case LookUpEdit vrlLookUp:
                    // An empty value gives 0 for zero-meaning lookups and null for the rest.
                    // Text-valued lookups get the invariant string. Other lookups get an int when
                    // the value parses: "42" becomes 42, while "abc" is passed through unchanged.
                    vrlLookUp.EditValue = vrlEmpty ? (vrpControl is I_ZeroEditValueLookup ? (object)0 : null)
                        : vrpControl is I_StringEditValueLookUpEdit ? Convert.ToString(vrpValue, CultureInfo.InvariantCulture)
                        : int.TryParse(Convert.ToString(vrpValue, CultureInfo.InvariantCulture), out int vrlId) ? vrlId : vrpValue;
                    break;
                case TextEdit vrlText:
                    vrlText.Text = vrlEmpty ? string.Empty : Convert.ToString(vrpValue, CultureInfo.InvariantCulture);
                    break;
                case BaseEdit vrlEdit:
                    vrlEdit.EditValue = vrlEmpty ? null : vrpValue;
                    break;
                default:
                    // Plain WinForms controls get their Text. An empty value clears it.
                    vrpControl.Text = vrlEmpty ? string.Empty : Convert.ToString(vrpValue, CultureInfo.InvariantCulture);
                    break;
            }
        }

        private static object GetControlValue(Control vrpControl)
        {
            switch (vrpControl)
            {
                case CheckEdit vrlCheck:
                    // This returns a bool. Once stored, it converts to "True" or "False", so
                    // SetControlValue reads it back correctly.
                    return vrlCheck.Checked;
                case LookUpEdit vrlLookUp:
                    // For zero-meaning lookups, no selection becomes 0 again. This mirrors the
                    // conversion in SetControlValue, so a round trip does not turn 0 into null.
                    return vrpControl is I_ZeroEditValueLookup && vrlLookUp.EditValue == null ? 0 : vrlLookUp.EditValue;
                case TextEdit vrlText:
                    return vrlText.Text;
                case BaseEdit vrlEdit:
                    return vrlEdit.EditValue;
                default:
                    return vrpControl.Text;
            }
        }
    }
}
