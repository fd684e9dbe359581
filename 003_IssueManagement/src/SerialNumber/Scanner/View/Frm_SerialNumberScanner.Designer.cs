using DevExpress.XtraEditors;

namespace IssueManagement.SerialNumber.Scanner.View
{
    partial class Frm_SerialNumberScanner
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupControl groupProduct;
        private LabelControl lblProduct;
        private LabelControl labelControl1;
        private elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner frtxtBarcode;
        private SimpleButton btnAccept;
        private LabelControl labelControl5;
        private UC_SerialNumberScannerList vruSerialNumberList;
        private GroupControl groupControl1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupProduct = new DevExpress.XtraEditors.GroupControl();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtBarcode = new elmeTia.Controls.KeyboardScanner.View.Cl_KeyboardScanner();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.vruSerialNumberList = new IssueManagement.SerialNumber.Scanner.View.UC_SerialNumberScannerList();
            ((System.ComponentModel.ISupportInitialize)(this.groupProduct)).BeginInit();
            this.groupProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(434, 441);
            this.btnSave.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(515, 441);
            // 
            // groupProduct
            // 
            this.groupProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupProduct.Controls.Add(this.lblProduct);
            this.groupProduct.Controls.Add(this.labelControl1);
            this.groupProduct.Controls.Add(this.frtxtBarcode);
            this.groupProduct.Controls.Add(this.btnAccept);
            this.groupProduct.Controls.Add(this.labelControl5);
            this.groupProduct.Location = new System.Drawing.Point(4, 4);
            this.groupProduct.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.groupProduct.Name = "groupProduct";
            this.groupProduct.Size = new System.Drawing.Size(595, 90);
            this.groupProduct.TabIndex = 12;
            this.groupProduct.Text = "Towar";
            // 
            // lblProduct
            // 
            this.lblProduct.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(60, 30);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(18, 13);
            this.lblProduct.TabIndex = 14;
            this.lblProduct.Text = "???";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(34, 13);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Towar:";
            // 
            // frtxtBarcode
            // 
            this.frtxtBarcode.Location = new System.Drawing.Point(157, 57);
            this.frtxtBarcode.Name = "frtxtBarcode";
            this.frtxtBarcode.Size = new System.Drawing.Size(338, 20);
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
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 60);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(131, 13);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Skanowany numer seryjny:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.vruSerialNumberList);
            this.groupControl1.Location = new System.Drawing.Point(4, 100);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(595, 328);
            this.groupControl1.TabIndex = 13;
            this.groupControl1.Text = "Zeskanowane numery seryjne";
            // 
            // vruSerialNumberList
            // 
            this.vruSerialNumberList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vruSerialNumberList.FullGrid = true;
            this.vruSerialNumberList.LoadDataSource = false;
            this.vruSerialNumberList.Location = new System.Drawing.Point(2, 21);
            this.vruSerialNumberList.Name = "vruSerialNumberList";
            this.vruSerialNumberList.Size = new System.Drawing.Size(591, 305);
            this.vruSerialNumberList.TabIndex = 0;
            // 
            // Frm_SerialNumberScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 472);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupProduct);
            this.Name = "Frm_SerialNumberScanner";
            this.Text = "Skanowanie numerów seryjnych";
            this.Load += new System.EventHandler(this.Frm_SerialNumberScanner_Load);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.groupProduct, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupProduct)).EndInit();
            this.groupProduct.ResumeLayout(false);
            this.groupProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
