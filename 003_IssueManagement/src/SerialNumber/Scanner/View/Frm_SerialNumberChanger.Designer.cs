namespace IssueManagement.SerialNumber.Scanner.View
{
    partial class Frm_SerialNumberChanger
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupProduct = new DevExpress.XtraEditors.GroupControl();
            this.lblOldSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtBarcode = new elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupProduct)).BeginInit();
            this.groupProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtBarcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = System.Drawing.Color.White;
            this.btnSave.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(249, 98);
            this.btnSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.White;
            this.btnCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(330, 98);
            this.btnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // groupProduct
            // 
            this.groupProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupProduct.Controls.Add(this.lblOldSerialNumber);
            this.groupProduct.Controls.Add(this.labelControl1);
            this.groupProduct.Controls.Add(this.frtxtBarcode);
            this.groupProduct.Controls.Add(this.btnAccept);
            this.groupProduct.Controls.Add(this.labelControl5);
            this.groupProduct.Location = new System.Drawing.Point(4, 4);
            this.groupProduct.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.groupProduct.Name = "groupProduct";
            this.groupProduct.Size = new System.Drawing.Size(409, 90);
            this.groupProduct.TabIndex = 13;
            this.groupProduct.Text = "Towar";
            // 
            // lblOldSerialNumber
            // 
            this.lblOldSerialNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOldSerialNumber.Location = new System.Drawing.Point(157, 30);
            this.lblOldSerialNumber.Name = "lblOldSerialNumber";
            this.lblOldSerialNumber.Size = new System.Drawing.Size(18, 13);
            this.lblOldSerialNumber.TabIndex = 14;
            this.lblOldSerialNumber.Text = "???";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(123, 13);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Poprzedni numer seryjny:";
            // 
            // frtxtBarcode
            // 
            this.frtxtBarcode.Location = new System.Drawing.Point(157, 57);
            this.frtxtBarcode.Name = "frtxtBarcode";
            this.frtxtBarcode.Size = new System.Drawing.Size(234, 20);
            this.frtxtBarcode.TabIndex = 12;
            this.frtxtBarcode.CodeScanned += new elmeTia.Controls.KeyboardScanner.Interface.ScannerEventHandler(this.frtxtBarcode_CodeScanned);
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(501, 55);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 6;
            this.btnAccept.Text = "Akceptuj";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 60);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(103, 13);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Nowy numer seryjny:";
            // 
            // Frm_SerialNumberChanger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 129);
            this.Controls.Add(this.groupProduct);
            this.Name = "Frm_SerialNumberChanger";
            this.Text = "Zmień numer seryjny";
            this.Load += new System.EventHandler(this.Frm_SerialNumberChanger_Load);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.groupProduct, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupProduct)).EndInit();
            this.groupProduct.ResumeLayout(false);
            this.groupProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtBarcode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupProduct;
        private DevExpress.XtraEditors.LabelControl lblOldSerialNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner frtxtBarcode;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
