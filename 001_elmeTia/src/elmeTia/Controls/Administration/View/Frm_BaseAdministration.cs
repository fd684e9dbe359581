using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using elmeTia.Controls.Administration.PropertyBinder;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Controls.InfoIcon.View;
using elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Controls.Utilities;
using elmeTia.Utilities;

namespace elmeTia.Controls.Administration.View
{
    /// <summary>
    /// Okno ustawień modułu: zakładki (tabSettings) z kontrolkami powiązanymi z parametrami (Bind).
    /// Przed obsługą zdarzenia Load kontrolki dostają wartości parametrów; Zapisz sprawdza reguły
    /// (CreateValidation), przepisuje wartości kontrolek do parametrów i zapisuje je.
    /// </summary>
    public class Frm_BaseAdministration : Frm_BaseForm
    {
        protected XtraTabControl tabSettings;
        protected readonly I_Common vrcCommon;
        protected readonly List<Cl_FoundModule<I_MainProgram>> vrcModules;
        private readonly Cl_InfoIcon frinfoSubject;
        private I_Bindable<Control> vrcBinder;

        public Frm_BaseAdministration(I_Common vrpCommon, List<Cl_FoundModule<I_MainProgram>> vrpModules)
        {
            vrcCommon = vrpCommon;
            vrcModules = vrpModules;
            tabSettings = new XtraTabControl
            {
                Name = "tabSettings",
                Location = new Point(5, 5),
                Size = new Size(ClientSize.Width - 10, ClientSize.Height - 45),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            frinfoSubject = new Cl_InfoIcon
            {
                Name = "frinfoSubject",
                InfoTitle = "Sfera",
                InfoText = "Opcje oznaczone dopiskiem „wymaga Sfery” działają tylko z systemem sprzedaży ze Sferą.",
                Location = new Point(8, ClientSize.Height - 26),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                Visible = false
            };
            Controls.Add(tabSettings);
            Controls.Add(frinfoSubject);
            Text = "Ustawienia";
        }

        /// <summary>
        /// True, gdy system sprzedaży ma wersję Plus (ustawia okno pochodne po sprawdzeniu).
        /// </summary>
        protected bool IsPlusGT { get; set; }

        /// <summary>
        /// Wiąże kontrolki okna z parametrami; okno pochodne zwraca swoje powiązania.
        /// </summary>
        public virtual I_Bindable<Control> Bind()
        {
            return null;
        }

        public virtual void BindToControls()
        {
            vrcBinder?.BindToControls();
        }

        public virtual void BindToParameters()
        {
            vrcBinder?.BindToParameters();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!Cl_Utilities.IsInDesignMode())
            {
                vrcBinder = Bind();
                BindToControls();
            }
            base.OnLoad(e);
        }

        protected override void Save()
        {
            BindToParameters();
            vrcBinder?.Save();
            base.Save();
        }

        /// <summary>
        /// Blokuje kontrolkę (nie można zmienić jej wartości) albo ją odblokowuje.
        /// </summary>
        protected void BlockControl(Control vrpControl, bool vrpBlock = true)
        {
            vrpControl.Enabled = !vrpBlock;
        }

        /// <summary>
        /// Pokazuje ikonę z wyjaśnieniem opcji wymagających Sfery.
        /// </summary>
        protected void ShowSubjectInfoIcons(bool vrpShow)
        {
            frinfoSubject.Visible = vrpShow;
        }
    }
}
