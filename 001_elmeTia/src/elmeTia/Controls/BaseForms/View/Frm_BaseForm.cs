/*
 * Base for modal dialogs with Zapisz and Anuluj buttons anchored to the bottom-right corner.
 * Clicking Zapisz calls OnSaving, which builds the validator from CreateValidation on first use
 * and runs it. Save runs only when validation passes, and it sets DialogResult to OK, which closes
 * a modal dialog. On load, outside the designer, the presenter from CreatePresenter fills its data
 * sources before base.OnLoad raises Load. Derived forms customise this through the three virtual
 * hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.BaseForms.Utilities.ErrorProvider;
using elmeTia.Controls.Utilities;

namespace elmeTia.Controls.BaseForms.View
{
    /// <summary>
    /// Okno dialogowe z przyciskami Zapisz i Anuluj. Zapisz sprawdza reguły z CreateValidation
    /// i dopiero gdy są spełnione wywołuje Save, które zamyka okno z wynikiem OK.
    /// </summary>
    public class Frm_BaseForm : XtraForm, I_BaseForm
    {
        protected Cl_FormButton btnSave;
        protected Cl_FormButton btnCancel;
        protected ClP_BaseForm vrcPresenter;
        private I_BaseErrorProvider<Control> vrcValidation;

        public Frm_BaseForm()
        {
            btnSave = new Cl_FormButton { Name = "btnSave", Text = "Zapisz", Anchor = AnchorStyles.Bottom | AnchorStyles.Right, TabIndex = 100 };
            btnCancel = new Cl_FormButton { Name = "btnCancel", Text = "Anuluj", Anchor = AnchorStyles.Bottom | AnchorStyles.Right, TabIndex = 101, DialogResult = DialogResult.Cancel };
            // Positions are taken from the ClientSize at construction. With 75-pixel buttons, 170
            // and 88 leave a 7-pixel gap between them and a 13-pixel right margin.
            btnSave.Location = new Point(ClientSize.Width - 170, ClientSize.Height - 30);
            btnCancel.Location = new Point(ClientSize.Width - 88, ClientSize.Height - 30);
            btnSave.Click += (s, e) => { if (OnSaving()) Save(); };
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            // Escape triggers Anuluj, whose Cancel DialogResult closes the dialog without saving.
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected virtual ClP_BaseForm CreatePresenter()
        {
            return null;
        }

        protected virtual I_BaseErrorProvider<Control> CreateValidation()
        {
            return new Cl_ErrorProvider();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!Cl_Utilities.IsInDesignMode())
            {
                // A presenter assigned before loading is kept, and CreatePresenter runs only when
                // none is set. A null presenter skips LoadDataSources.
                vrcPresenter = vrcPresenter ?? CreatePresenter();
                vrcPresenter?.LoadDataSources();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Sprawdza reguły poprawności i pokazuje błędy; true, gdy można zapisać.
        /// </summary>
        protected bool OnSaving()
        {
            // The validator is created once and reused by every later save, so CreateValidation
            // runs a single time per form.
            vrcValidation = vrcValidation ?? CreateValidation();
            return vrcValidation.Validate();
        }

        protected virtual void Save()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
