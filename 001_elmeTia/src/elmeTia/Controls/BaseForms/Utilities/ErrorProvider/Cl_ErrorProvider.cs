using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace elmeTia.Controls.BaseForms.Utilities.ErrorProvider
{
    /// <summary>
    /// Gotowe reguły: InstantOnSaving - przy zapisie pole musi mieć wartość.
    /// </summary>
    public enum E_Validation
    {
        InstantOnSaving
    }

    /// <summary>
    /// Rodzaj błędu; błąd (Error) wstrzymuje zapis.
    /// </summary>
    public enum E_ErrorType
    {
        Error
    }

    /// <summary>
    /// Reguły poprawności kontrolek formularza, sprawdzane przed zapisem.
    /// </summary>
    public interface I_BaseErrorProvider<TControl>
    {
        /// <summary>
        /// Sprawdza wszystkie reguły i pokazuje błędy przy kontrolkach; true, gdy nie ma błędów.
        /// </summary>
        bool Validate();
    }

    public class Cl_ErrorProvider : I_BaseErrorProvider<Control>
    {
        private readonly List<Tuple<Control, Func<bool>, string>> vrcRules = new List<Tuple<Control, Func<bool>, string>>();
        private readonly DXErrorProvider vrcProvider = new DXErrorProvider();

        public Cl_ErrorProvider AddValidation(Control vrpControl, E_Validation vrpValidation, string vrpMessage, E_ErrorType vrpErrorType)
        {
            return AddValidation(vrpControl, () => IsEmpty(vrpControl), vrpMessage, vrpErrorType);
        }

        /// <summary>
        /// Dodaje regułę: vrpIsInvalid zwraca true, gdy wartość kontrolki jest błędna.
        /// </summary>
        public Cl_ErrorProvider AddValidation(Control vrpControl, Func<bool> vrpIsInvalid, string vrpMessage, E_ErrorType vrpErrorType)
        {
            vrcRules.Add(Tuple.Create(vrpControl, vrpIsInvalid, vrpMessage));
            return this;
        }

        public Cl_ErrorProvider AddValidation(Control vrpControl, Func<bool> vrpIsInvalid, string vrpMessage)
        {
            return AddValidation(vrpControl, vrpIsInvalid, vrpMessage, E_ErrorType.Error);
        }

        public bool Validate()
        {
            vrcProvider.ClearErrors();
            foreach (var vrlFailed in vrcRules.Where(r => r.Item2()).GroupBy(r => r.Item1))
                vrcProvider.SetError(vrlFailed.Key, string.Join(Environment.NewLine, vrlFailed.Select(r => r.Item3)));
            return !vrcProvider.HasErrors;
        }

        private static bool IsEmpty(Control vrpControl)
        {
            object vrlValue = vrpControl is BaseEdit vrlEdit ? vrlEdit.EditValue : vrpControl.Text;
            return vrlValue == null || vrlValue is DBNull || string.IsNullOrWhiteSpace(Convert.ToString(vrlValue));
        }
    }
}
