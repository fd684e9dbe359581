/*
 * A WinForms control for choosing the default document printer. A radio group picks the system
 * default printer (0) or a chosen printer (1), and a checkbox turns on a separate printer for this
 * workstation. A caller first sets the four *Parameter names, then calls
 * SetDefaultPrinterParameter to bind the editors to them. It then registers checks through
 * CheckPrinterError and asks HasErrors. Change handlers enable each printer lookup only while its
 * option is selected.
 */
using IssueManagement.Print.PrintDocumentSettings.Interface;
using System;
using System.Windows.Forms;
using elmeTia.Controls.Administration.PropertyBinder;
using elmeTia.Controls.BaseForms.Utilities.ErrorProvider;
using IssueManagement.Utilities.Parameter;
using System.ComponentModel;


namespace IssueManagement.Print.PrintDocumentSettings.View
{
    public class UC_DocumentPrinter : DevExpress.XtraEditors.XtraUserControl, I_DocumentPrinter
    {
        #region Constructors

        public UC_DocumentPrinter()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The binding reads PrinterTypeParameter, PrinterParameter, IsPrinterWorkstationParameter
        /// and PrinterWorkstationParameter as they are at this call, so set them first.
        /// </summary>
        public virtual void SetDefaultPrinterParameter(I_Bindable<Control> vrpBinder, Cl_IssueManagementDesktopParameters vrpParameter)
        {
            AddBinds(vrpBinder, vrpParameter);
        }

        public void ClearControlErrors()
        {
            epvError.ClearErrors();
        }

        /// <summary>
        /// The rules go on the provider that is passed in. The first fails when option 1 is chosen
        /// with no printer. The second fails when the workstation box is checked but its printer is
        /// empty.
        /// </summary>
        public void CheckPrinterError(Cl_ErrorProvider vrpErrorProvider)
        {
            vrpErrorProvider.AddValidation(frtxtPrinter,
                () => PrinterType == 1 && string.IsNullOrEmpty(Printer),
                Properties.Resources.cnsNotChoosePrinter);
            vrpErrorProvider.AddValidation(frtxtPrinterWorkstation,
                () => IsPrinterWorkstation && string.IsNullOrEmpty(PrinterWorkstation),
                Properties.Resources.cnsNotChoosePrinter);
        }

        /// <summary>
        /// This reads this control's own epvError, not the provider that was given to
        /// CheckPrinterError.
        /// </summary>
        public bool HasErrors()
        {
            return epvError.HasErrors;
        }

        #endregion Methods

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion Events

        private void AddBinds(I_Bindable<Control> vrpBinder, Cl_IssueManagementDesktopParameters vrpParameter)
        {
            vrpBinder.Bind(frintPrinterType, PrinterTypeParameter)
                     .Bind(frtxtPrinter, PrinterParameter)
                     .Bind(frbitIsPrintWorkstation, IsPrinterWorkstationParameter)
                     .Bind(frtxtPrinterWorkstation, PrinterWorkstationParameter);
        }
        
        #region Properties
        [Browsable(false)]
        [Description("Wartość dla wybranej drukarki.")]
        public string Printer
        {
            // Convert.ToString turns a null EditValue into an empty string, so the IsNullOrEmpty
            // checks treat an unselected lookup as missing.
            get => Convert.ToString(frtxtPrinter.EditValue);
            set => frtxtPrinter.EditValue = value;
        }

        [Browsable(false)]
        [Description("Wartość dla wybranej drukarki dla tego stanowiska.")]
        public string PrinterWorkstation
        {
            get => Convert.ToString(frtxtPrinterWorkstation.EditValue);
            set => frtxtPrinterWorkstation.Text = value;
        }

        [Browsable(false)]
        [Description("Wartość dla umożliwienia użycia drukarki dla tego stanowiska.")]
        public bool IsPrinterWorkstation
        {
            get => frbitIsPrintWorkstation.Checked;
            set => frbitIsPrintWorkstation.Checked = value;
        }

        [Browsable(false)]
        [Description("Wybrany sposób drukowania.")]
        public int PrinterType
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an empty radio group reads as the
            // system default printer.
            get => Convert.ToInt32(frintPrinterType.EditValue);
            set => frintPrinterType.EditValue = value;
        }

        [Description("Nazwa parametru dla opcji wyboru drukarki.")]
        public string PrinterTypeParameter { get; set; }

        [Description("Nazwa parametru dla wybranej drukarki.")]
        public string PrinterParameter { get; set; }

        [Description("Nazwa parametru dla wybranej drukarki dla tego stanowiska.")]
        public string PrinterWorkstationParameter { get; set; }

        [Description("Nazwa parametru dla umożliwienia użycia drukarki dla tego stanowiska.")]
        public string IsPrinterWorkstationParameter { get; set; }

        #endregion Propreties

        #region Events

        private void frintChoosePrinter_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing 0 disables the lookup but keeps the printer it holds. For example, going
            // from 1 to 0 leaves Printer unchanged.
            frtxtPrinter.Enabled = PrinterType == 1;
        }

        private void frbitPrintWorkstationEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The workstation lookup follows the checkbox. Unchecking it disables the lookup
            // without clearing its value.
            frtxtPrinterWorkstation.Enabled = frbitIsPrintWorkstation.Checked;
        }

        #endregion Events

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
        protected DevExpress.XtraEditors.GroupControl gpcDefaultDocumentPrinter;
        protected DevExpress.XtraEditors.CheckEdit frbitIsPrintWorkstation;
        protected DevExpress.XtraEditors.RadioGroup frintPrinterType;
        private IssueManagement.Controls.View.Cl_PrinterLookUpEdit frtxtPrinterWorkstation;
        private IssueManagement.Controls.View.Cl_PrinterLookUpEdit frtxtPrinter;

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio group starts at 0 and both printer lookups start disabled, which matches the
        /// state the change handlers produce for those values.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            this.gpcDefaultDocumentPrinter = new DevExpress.XtraEditors.GroupControl();
            this.frbitIsPrintWorkstation = new DevExpress.XtraEditors.CheckEdit();
            this.frintPrinterType = new DevExpress.XtraEditors.RadioGroup();
            this.frtxtPrinterWorkstation = new IssueManagement.Controls.View.Cl_PrinterLookUpEdit();
            this.frtxtPrinter = new IssueManagement.Controls.View.Cl_PrinterLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcDefaultDocumentPrinter)).BeginInit();
            this.gpcDefaultDocumentPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitIsPrintWorkstation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintPrinterType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtPrinterWorkstation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtPrinter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // epvError
            // 
            this.epvError.ContainerControl = this;
            // 
            // gpcDefaultDocumentPrinter
            // 
            this.gpcDefaultDocumentPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpcDefaultDocumentPrinter.Controls.Add(this.frtxtPrinterWorkstation);
            this.gpcDefaultDocumentPrinter.Controls.Add(this.frtxtPrinter);
            this.gpcDefaultDocumentPrinter.Controls.Add(this.frbitIsPrintWorkstation);
            this.gpcDefaultDocumentPrinter.Controls.Add(this.frintPrinterType);
            this.gpcDefaultDocumentPrinter.Location = new System.Drawing.Point(0, 0);
            this.gpcDefaultDocumentPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.gpcDefaultDocumentPrinter.Name = "gpcDefaultDocumentPrinter";
            this.gpcDefaultDocumentPrinter.Size = new System.Drawing.Size(433, 120);
            this.gpcDefaultDocumentPrinter.TabIndex = 4;
            this.gpcDefaultDocumentPrinter.Text = "Domyślna drukarka dokumentów";
            // 
            // frbitIsPrintWorkstation
            // 
            this.frbitIsPrintWorkstation.Location = new System.Drawing.Point(17, 91);
            this.frbitIsPrintWorkstation.Name = "frbitIsPrintWorkstation";
            this.frbitIsPrintWorkstation.Properties.Caption = "Na tym stanowisku drukuj na:";
            this.frbitIsPrintWorkstation.Size = new System.Drawing.Size(168, 19);
            this.frbitIsPrintWorkstation.TabIndex = 3;
            this.frbitIsPrintWorkstation.CheckedChanged += new System.EventHandler(this.frbitPrintWorkstationEnabled_CheckedChanged);
            // 
            // frintPrinterType
            // 
            this.frintPrinterType.EditValue = 0;
            this.frintPrinterType.Location = new System.Drawing.Point(14, 20);
            this.frintPrinterType.Name = "frintPrinterType";
            this.frintPrinterType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.frintPrinterType.Properties.Appearance.Options.UseBackColor = true;
            this.frintPrinterType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.frintPrinterType.Properties.Columns = 1;
            this.frintPrinterType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Drukuj na domyślnej drukarce systemowej (z Panelu Sterowania)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Drukuj na drukarce:")});
            this.frintPrinterType.Size = new System.Drawing.Size(347, 70);
            this.frintPrinterType.TabIndex = 2;
            this.frintPrinterType.EditValueChanged += new System.EventHandler(this.frintChoosePrinter_EditValueChanged);
            // 
            // frtxtPrinterWorkstation
            // 
            this.frtxtPrinterWorkstation.Enabled = false;
            this.frtxtPrinterWorkstation.Location = new System.Drawing.Point(190, 90);
            this.frtxtPrinterWorkstation.Name = "frintPrinterWorkstation";
            this.frtxtPrinterWorkstation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usuń", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.frtxtPrinterWorkstation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeName", "Drukarka", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.frtxtPrinterWorkstation.Properties.DisplayMember = "TypeName";
            this.frtxtPrinterWorkstation.Properties.NullText = "Wybierz drukarkę";
            this.frtxtPrinterWorkstation.Properties.ValueMember = "TypeName";
            this.frtxtPrinterWorkstation.Size = new System.Drawing.Size(221, 20);
            this.frtxtPrinterWorkstation.TabIndex = 6;
            this.frtxtPrinterWorkstation.ToolTip = "Drukarka";
            // 
            // frtxtPrinter
            // 
            this.frtxtPrinter.Enabled = false;
            this.frtxtPrinter.Location = new System.Drawing.Point(190, 60);
            this.frtxtPrinter.Name = "frintPrinter";
            this.frtxtPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usuń", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.frtxtPrinter.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeName", "Drukarka", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.frtxtPrinter.Properties.DisplayMember = "TypeName";
            this.frtxtPrinter.Properties.NullText = "Wybierz drukarkę";
            this.frtxtPrinter.Properties.ValueMember = "TypeName";
            this.frtxtPrinter.Size = new System.Drawing.Size(221, 20);
            this.frtxtPrinter.TabIndex = 5;
            this.frtxtPrinter.ToolTip = "Drukarka";
            // 
            // UC_DocumentPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.gpcDefaultDocumentPrinter);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_DocumentPrinter";
            this.Size = new System.Drawing.Size(433, 120);
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcDefaultDocumentPrinter)).EndInit();
            this.gpcDefaultDocumentPrinter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frbitIsPrintWorkstation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintPrinterType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtPrinterWorkstation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtPrinter.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Designer

    }
}
