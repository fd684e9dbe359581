/*
 * Runs the scanning screen that completes one document, or a set of related documents, against
 * scanned barcodes. The form is a passive view: Load creates a ClP_StandardScanner presenter and
 * starts completion, button, menu, key and scanner events are forwarded to that presenter, and the
 * presenter pushes results back through the public setters (product and history lists, percentage,
 * next product, button states). Completion state ends in one of two ways: a successful save sets
 * DialogResult.OK, while any other close asks for confirmation, unblocks the completion and then
 * cancels it in FormClosed. The related documents, when present, replace the single document for
 * starting, printing and the number label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elmeTia.Controls.Image.ImageControl.View;
using elmeTia.Controls.KeyboardScanner.Interface;
using elmeTia.Controls.KeyboardScanner.View;
using elmeTia.Utilities;
using IssueManagement.DAL.UnitOfWork;
using IssueManagement.Interface;
using IssueManagement.Presenter;
using IssueManagement.Utilities;
using IssueManagement.Utilities.Scanner.Events;
using IssueManagementAPI;
using IssueManagementAPI.Components.PrintSettings.Interface;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Utilities;
using IssueManagementAPI.Components.IssueManagement.BufferManager.Utilities;
using IssueManagementAPI.Components.OwnField.Entity;

namespace IssueManagement.View
{
    using IssueManagement.Properties;
    public partial class Frm_IssueManagerScanner : XtraForm, I_StandardScanner, I_BaseProductV2
    {
        #region Private properties
        /// <summary>
        /// When true, FormClosing skips the discard question and the unblocking call.
        /// </summary>
        protected bool isForceClosing;
        /// <summary>
        /// Created only in Frm_Product_Load, so it stays null if loading fails before that point;
        /// the closing handlers check for that.
        /// </summary>
        private ClP_BaseScanner vrcPresenter;
        private ClE_Document vrcDocument;
        private I_DocumentProduct vrcDocumentProduct;
        /// <summary>
        /// Characters collected by OnKeyPress to detect the scanner prefix; reset each time the
        /// Accept button is pressed.
        /// </summary>
        private string vrcTextfromScanner;
        private string vrcPrefix;
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        /// <summary>
        /// Set only after a successful save, so that FormClosing does not ask whether to discard
        /// the completion.
        /// </summary>
        private bool vrcSaved;
        /// <summary>
        /// When non-null and non-empty, these documents are started, printed and listed instead of
        /// vrcDocument.
        /// </summary>
        private IEnumerable<ClE_Document> vrcCollectiveInvoiceRelatedDocuments;

        #endregion

       #region ConstructorsPublic

        /// <summary>
        /// Parameterless so the designer can build the form; the public constructor chains here so
        /// controls exist before the fields are assigned.
        /// </summary>
        protected Frm_IssueManagerScanner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the arguments; the presenter is not created until the Load event, so nothing
        /// here touches the database.
        /// </summary>
        public Frm_IssueManagerScanner(ClE_Document vrpDocument, I_DocumentProduct vrpDocProd,
            I_IssueManagementUnitOfWork vrpUnitOfWork, IEnumerable<ClE_Document> vrpCollectiveInvoiceRelatedDocuments)
            : this()
        {
            vrcDocument = vrpDocument;
            vrcDocumentProduct = vrpDocProd;
            vrcUnitOfWork = vrpUnitOfWork;
            vrcCollectiveInvoiceRelatedDocuments = vrpCollectiveInvoiceRelatedDocuments;
        }
        #endregion

        #region Methods
        public void CloseWindow()
        {
            Close();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Turns the status column into an icon-only column: each enum member becomes an item whose
        /// value is its int and whose image index equals that int, so status n shows image n of the
        /// collection built next.
        /// </summary>
        private void InitializePictures()
        {
            icStatusImagesGrid.Items.AddEnum(typeof(E_ProductStatus));
            
            foreach (ImageComboBoxItem item in icStatusImagesGrid.Items)
            {
                item.Value = (int)((E_ProductStatus)item.Value);
                item.ImageIndex = (int)item.Value;
                item.Description = string.Empty;
            }

            CreateImageCollection();

            // The last enum item is pointed at image 1 instead of the image matching its value.
            icStatusImagesGrid.Items[icStatusImagesGrid.Items.Count - 1].ImageIndex = 1;
        }

        /// <summary>
        /// Image order matters because indexes come from the enum values: indexes 0 and 1 are
        /// warnings, 2 is the check mark, 3 and 4 are the close icon.
        /// </summary>
        private void CreateImageCollection()
        {
            ImageCollection imgCollectionAvailable = new ImageCollection();
            imgCollectionAvailable.AddImage(Resources.warning16);
            imgCollectionAvailable.AddImage(Resources.warning16);
            imgCollectionAvailable.AddImage(Resources.CheckMark16);
            imgCollectionAvailable.AddImage(Resources.Close16);
            imgCollectionAvailable.AddImage(Resources.Close16);
            icStatusImagesGrid.LargeImages = imgCollectionAvailable;
        }


        /// <summary>
        /// Fills the header labels and configures the barcode control from the main parameters;
        /// needs vrcDocument to be set.
        /// </summary>
        private void InitializeControls()
        {
            lblDocumentNo.Text = GetCompletingDocumentsNumbers();

            // Wyswietlanie numeru oryginalnego RO razem z wygenerowanym RW           
            if(vrcDocument.Type == (int)E_DocumentType.ZK && !string.IsNullOrEmpty(vrcDocument.OriginalNumber))
                lblDocumentNo.Text += " - " + vrcDocument.OriginalNumber;

            lblCus.Text = vrcDocument.CustomerFullName;

            var vrlAutoSave = Cl_Common.Parameters.Main.AutoSave;

            vrcPrefix = Cl_Common.Parameters.Main.Prefix;

            var vrlSufix = Cl_Common.Parameters.Main.Sufix;
            // An empty suffix falls back to a carriage return, so a code ends when the scanner
            // sends Enter.
            if (vrlSufix == string.Empty)
            {
                vrlSufix = "\r";
            }

            frtxtBarcode.Prefix = vrcPrefix;
            frtxtBarcode.Suffix = vrlSufix;

            // With auto save on, leaving the form keeps the work, so the button reads as close
            // rather than cancel.
            if (vrlAutoSave)
            {
                btnCancel.Text = "Zamknij";
            }
            else
            {
                btnCancel.Text = "Anuluj";
            }

            // The manual buffer save is only offered when auto save is off; AutoSaveCompletion
            // applies the same rule later.
            btnSaveBuffer.Visible = !vrlAutoSave;

            SetColumnsDisplayFormat();
        }

        /// <summary>
        /// Starts completion once per related document; vrcDocument itself is passed only when the
        /// related list is null or empty.
        /// </summary>
        private void OnStartCompletation()
        {
            if (vrcCollectiveInvoiceRelatedDocuments != null && vrcCollectiveInvoiceRelatedDocuments.Any())
            {
                foreach (var vrlDocument in vrcCollectiveInvoiceRelatedDocuments)
                {
                    vrcPresenter.OnStartCompleting(vrlDocument);
                }
            }
            else
            {
                vrcPresenter.OnStartCompleting(vrcDocument);
            }
        }
        /// <summary>
        /// The factory is disposed by the using block after all previews are opened; the printer
        /// name is read again for each document.
        /// </summary>
        private void OnPrintDocuments()
        {
            using (var vrlIssueManagementFactory = new Cl_IssueManagementFactory(
                    Cl_Connection.ConnectionString,
                        Cl_Common.Parameters, Cl_Common.Parameters,
                    Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id))
            {
               var vrlSettingsPrinterManager = vrlIssueManagementFactory.CreateSettingsPrintManager();
               if (vrcCollectiveInvoiceRelatedDocuments != null && vrcCollectiveInvoiceRelatedDocuments.Any())
               {
                   foreach (var vrlDocument in vrcCollectiveInvoiceRelatedDocuments)
                   {
                       vrcPresenter.PrintDocument(vrlDocument, E_PrintOptions.ShowPrintPreview, vrlSettingsPrinterManager.GetPrinterName());
                   }
               }
               else
               {
                   vrcPresenter.PrintDocument(vrcDocument, E_PrintOptions.ShowPrintPreview, vrlSettingsPrinterManager.GetPrinterName());
               }
            }
        }

        /// <summary>
        /// For two related documents numbered A/1 and B/2 the loop builds " A/1, B/2," and Trim
        /// removes only the trailing comma, giving " A/1, B/2".
        /// </summary>
        private string GetCompletingDocumentsNumbers()
        {
            string vrlDocumentsNumber = string.Empty;
            if (vrcCollectiveInvoiceRelatedDocuments != null && vrcCollectiveInvoiceRelatedDocuments.Any())
            {
                foreach (var vrlDocument in vrcCollectiveInvoiceRelatedDocuments)
                {
                    vrlDocumentsNumber = $"{vrlDocumentsNumber} {vrlDocument.FullNumber},";
                }
            }
            else
            {
                vrlDocumentsNumber = vrcDocument.FullNumber;
            }

            return vrlDocumentsNumber.Trim(',');
        }

        #endregion
        
        #region Properties
        /// <summary>
        /// The presenter reads this list back; ActualProduct relies on it to find a product's
        /// position.
        /// </summary>
        public IEnumerable<ClE_Product> ProductDataSource
        {
            get
            {
                return (IEnumerable<ClE_Product>)clEProductBindingSource.DataSource; 
            }

            set
            {
                clEProductBindingSource.DataSource = value;
            }
        }

        public IEnumerable<Cl_History> HistoryDataSource
        {
            set
            {
                clEHistoryBindingSource.DataSource = value;
            }
        }

        public bool CanSave
        {
            set
            {
                btnSave.Enabled = value;
            }
        }

        public bool CanUndo
        {
            set
            {
                btnUndo.Enabled = value;
            }
        }

        public bool AutoSaveCompletion
        {
            set
            {
                btnSaveBuffer.Visible = !value;
            }
        }

        /// <summary>
        /// Drives both the progress bar and its label; for example 50 gives "50%", formatted with
        /// the current culture.
        /// </summary>
        public decimal PercentScanned
        {
            set
            {
                frintProgress.EditValue = value;
                lblPercent.Text = value.ToString() + @"%";
            }
        }

        /// <summary>
        /// True shows the type name column, groups rows by it (groups auto-expand, as set on the
        /// view) and shows the net value column; false removes the grouping.
        /// </summary>
        public bool GroupByTypeName
        {
            set
            {
                this.colTypeName.Visible = value;
                this.colTypeName.GroupIndex = value ? 0 : -1;
                this.colValueNet.Visible = value;
            }
        }

        public List<ClE_OwnField> DataSourceOwnFieldList
        {
            get
            {
                return (List<ClE_OwnField>)bsOwnFieldSource.DataSource;
            }
            set
            {
                bsOwnFieldSource.DataSource = value;
            }
        }

        /// <summary>
        /// Both grids follow the same parameter, so line descriptions are shown in both or in
        /// neither.
        /// </summary>
        private void SetColumnsVisibility()
        {
            colLineDescription.Visible = colLineDescriptionHistory.Visible = Cl_Common.Parameters.Main.ShowLineDescriptionDuringCompletion;
        }

        /// <summary>
        /// Real-number completion switches quantity columns to three decimals, e.g. 2.5 is shown as
        /// 2.500; otherwise the designer formats stay.
        /// </summary>
        private void SetColumnsDisplayFormat()
        {
            if (Cl_Common.Parameters.Main.AllowCompletionInRealNumbers)
            {
                colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
                colQuantity.DisplayFormat.FormatString = "N3";

                colQuantityLack.DisplayFormat.FormatType = FormatType.Numeric;
                colQuantityLack.DisplayFormat.FormatString = "N3";

                colQuantityScanned.DisplayFormat.FormatType = FormatType.Numeric;
                colQuantityScanned.DisplayFormat.FormatString = "N3";

                colHisQuantityLack.DisplayFormat.FormatType = FormatType.Numeric;
                colHisQuantityLack.DisplayFormat.FormatString = "N3";

                colHisQuantity.DisplayFormat.FormatType = FormatType.Numeric;
                colHisQuantity.DisplayFormat.FormatString = "N3";

            }
        }
        

        #endregion

        #region Events

        /// <summary>
        /// Order matters: the presenter must exist before the controls and OnStartCompletation use
        /// it. Any failure is logged and the window closes, in which case the presenter may still
        /// be null.
        /// </summary>
        private void Frm_Product_Load(object sender, EventArgs e)
        {
            try
            {
                var vrlTest = new InsERT.GT();

                if (!DesignMode)
                {
                    vrcPresenter = new ClP_StandardScanner(this, vrcDocument, vrcUnitOfWork);
                    InitializePictures();
                    InitializeControls();
                    grcProduct.MergePopup(grvProduct, fullPopupMenu);
                    OnStartCompletation();
                }
            }
            catch (Exception ex)
            {
                Cl_Common.Log.HandleException(ex);
                CloseWindow();
            }
        }

        /// <summary>
        /// Focus goes to the barcode control so that scanner input lands there from the start.
        /// </summary>
        private void Frm_Product_Shown(object sender, EventArgs e)
        {            
            BringToFront();
            frtxtBarcode.Focus();
            SetColumnsVisibility();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {           
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Cl_Common.Log.HandleException(ex);
            }                 
        }

        /// <summary>
        /// Closing with DialogResult.OK stops FormClosed from cancelling the completion; if the
        /// save fails the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (vrcPresenter.SaveCompletion(vrcDocument))
            {
                vrcSaved = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Clears the prefix buffer used by OnKeyPress and submits whatever was typed manually.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            vrcTextfromScanner = string.Empty;
            ScanProduct(frtxtBarcode.Text);
            frtxtBarcode.Focus();     
        }

        /// <summary>
        /// The text box is cleared only when the presenter accepts the code without throwing, so a
        /// failed code stays visible for correction.
        /// </summary>
        private void ScanProduct(string vrpCode)
        {
            try
            {             
                vrcPresenter.OnBarcodeScanned(new Cl_ScannerEventArgs(vrpCode));
                frtxtBarcode.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Cl_Common.Log.HandleException(ex);
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            vrcPresenter.UndoLastAction();
            frtxtBarcode.Focus();
        }

        private void btnSaveBuffer_Click(object sender, EventArgs e)
        {
            vrcPresenter.SaveBuffer();
            frtxtBarcode.Focus();
        }

        /// <summary>
        /// Supplies the status tooltip for the product grid; the object key combines the hit info
        /// and row handle so the tooltip refreshes when the mouse moves to another row.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is GridControl)
            {
                GridView vrlView = (GridView)((GridControl)e.SelectedControl).GetViewAt(e.ControlMousePosition);
                if (vrlView != null)
                {
                    GridHitInfo hitInfo = vrlView.CalcHitInfo(e.ControlMousePosition);
                    if (hitInfo.Column == colStatus)
                    {
                        ClE_Product product = (ClE_Product)vrlView.GetRow(hitInfo.RowHandle);
                        if (product != null)
                        {
                            switch (product.Status)
                            {
                                case E_ProductStatus.Correct:
                                    e.Info = new ToolTipControlInfo(hitInfo.ToString() + hitInfo.RowHandle, Resources.ToolTipPrawidlowaIloscZeskanowanych);
                                    break;
                                case E_ProductStatus.TooSmallNumber:
                                    e.Info = new ToolTipControlInfo(hitInfo.ToString() + hitInfo.RowHandle, Resources.ToolTipZbytMalaIloscZeskanowanych);
                                    break;
                                case E_ProductStatus.TooMuch:
                                    e.Info = new ToolTipControlInfo(hitInfo.ToString() + hitInfo.RowHandle, Resources.ToolTipZbytDuzaIloscZeskanowanych);
                                    break;
                                case E_ProductStatus.ZeroScanned:
                                    e.Info = new ToolTipControlInfo(hitInfo.ToString() + hitInfo.RowHandle, Resources.ToolTipZeroZeskanowanych);
                                    break;
                                // Any status other than these four throws from inside the tooltip
                                // event.
                                default:
                                    throw new Exception("Nieprawidłowy status");
                            }
                        }
                    }
                }                                
            }
        }

        /// <summary>
        /// Runs only once a presenter exists; answering no to the question cancels the close,
        /// otherwise the completion is unblocked before the form goes away.
        /// </summary>
        private void Frm_Product_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (vrcPresenter != null && !isForceClosing)
                {                   
                    // Jeżeli kompletacja nie została zapisana
                    if (!vrcSaved && !Cl_Common.Messages.Question("Czy na pewno chcesz odrzucić kompletację?"))
                    { 
                        e.Cancel = true;
                    }

                    if (!e.Cancel)
                    {
                        vrcPresenter.UnblockCompletion();
                    }
                }
            }
            catch (Exception ex)
            {
            Cl_Common.Log.HandleException(ex);
            }
        }

        /// <summary>
        /// Needed after the presenter changes the bound lists in place, because the grids do not
        /// see such changes by themselves.
        /// </summary>
        public void RefreshDataSources()
        {
            grcProduct.RefreshDataSource();
            grcHistory.RefreshDataSource();
        }


        /// <summary>
        /// The product's position in the bound list is converted to a grid row handle, since
        /// grouping can make row handles differ from list positions.
        /// </summary>
        public ClE_Product ActualProduct
        {
            set
            {
                grvProduct.FocusedRowHandle = grvProduct.GetRowHandle(ProductDataSource.ToList().IndexOf(value));
                grvProduct.MakeRowVisible(grvProduct.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Null clears both labels, for example when no product is left to scan.
        /// </summary>
        public ClE_Product NextProduct
        {
            set 
            { 
                if(value == null)
                {
                    lblNextProductSymbol.Text = string.Empty;
                    lblNextProductName.Text = string.Empty;
                }
                else
                {
                    lblNextProductSymbol.Text = value.Symbol;
                    lblNextProductName.Text = value.Name;
                }

                
            }
        }

        /// <summary>
        /// Returns the focused row only from the grid that currently has focus, and null when
        /// neither grid is focused or the focused handle is negative (such as the auto filter row
        /// or a group row).
        /// </summary>
        public ClE_Product SelectedProduct
        {
            get
            {
                if (grcProduct.Focused)
                {
                    if (grvProduct.FocusedRowHandle >= 0)
                    {
                        return clEProductBindingSource.Current as ClE_Product;
                    }
                }
                else
                {
                    if (grcHistory.Focused)
                    {
                        if (grvHistory.FocusedRowHandle >= 0)
                        {
                            return clEHistoryBindingSource.Current as ClE_Product;
                        }
                    }
                }

                return null;
            }
        }

        private void mmiShowPicture_ItemClick(object sender, ItemClickEventArgs e)
        {
            vrcPresenter.ShowSelectedProductImage();
        }

        private void mmiRemoveBufferLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            vrcPresenter.RemoveBufferLine();
        }

        /// <summary>
        /// A right click moves focus to the clicked grid first so that SelectedProduct, and the
        /// popup menu actions, refer to that grid.
        /// </summary>
        private void grcGridControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                (sender as GridControl).Focus();
            }

            vrcPresenter.ShowImageWithEnum(SelectedProduct, "Kliknięty produkt - zdjęcie");
        }


        public Image NextProductImage
        {
            set
            {
                frimgNextImage.Image = value;
            }
        }

        /// <summary>
        /// Hiding the picture widens the next-product and product groups by the picture width plus
        /// a 6 pixel gap; this widening is applied on each false assignment and is not reversed
        /// when set to true.
        /// </summary>
        public bool ShowNextProductPicture
        {
            set
            {
                groupNextProductPicture.Visible = value;

                if (!value)
                {
                    groupNextProduct.Size = new Size(groupNextProduct.Width + 6 + groupNextProductPicture.Width, groupNextProduct.Size.Height);
                    groupProduct.Size = new Size(groupProduct.Width + 6 + groupNextProductPicture.Width, groupProduct.Size.Height);
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                OnPrintDocuments();
            }
            catch (Exception ex)
            {
                Cl_Common.Log.HandleException(ex);
            }
        }

        /// <summary>
        /// A close that was not a successful save cancels the completion; the owning
        /// I_DocumentProduct is notified in every case and the presenter is disposed last.
        /// </summary>
        private void Frm_ProductV2_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (DialogResult != DialogResult.OK && vrcPresenter != null)
                {
                    vrcPresenter.CancelCompletion(vrcDocument);
                }
                vrcDocumentProduct.OnFrmProductClose(vrcDocument);

                if (vrcPresenter != null)
                    vrcPresenter.Dispose();
            }
            catch (Exception ex)
            {
                Cl_Common.Log.HandleException(ex);
            }
        }

        /// <summary>
        /// Requires Control alone as the modifier, so Ctrl+Shift+F does not trigger it; KeyPreview
        /// lets the form see the key wherever focus is.
        /// </summary>
        private void Frm_ProductV2_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + f
            if ((e.Modifiers == Keys.Control) && e.KeyCode == Keys.F)
            {
                vrcPresenter.ShowNextProductImage();
            }
        }

        public string TextAboveImage
        {
            set { groupNextProductPicture.Text = value; }
        }


        #endregion

        /// <summary>
        /// With multiscanning allowed and the user confirming, the selected line is scanned with
        /// its whole QuantityLack at once; focus always returns to the barcode control.
        /// </summary>
        private void grcProduct_DoubleClick(object sender, EventArgs e)
        {
            // Podwójne kliknięcie na pozycję -> zatwierdzenie pozycji

            if (SelectedProduct != null)
            {
                try
                {
                    if (Cl_Common.Parameters.AllowMultiscanning)
                    {
                        if (Cl_Common.Messages.Question("Czy na pewno zatwierdzić całą pozycję?"))
                        {
                            vrcPresenter.OnConcreteProductScanned(SelectedProduct, SelectedProduct.QuantityLack);
                        }
                    }
                }
                catch(Exception ex)
                {
                    Cl_Common.Log.HandleException(ex);
                }
                finally
                {
                    frtxtBarcode.Focus();
                }
              
            }
        }

        /// <summary>
        /// Collects every key the form sees; when the collected text ends with the non-empty
        /// scanner prefix and the barcode box is empty, the active control is cleared and focus
        /// moves to the barcode box so the rest of the scan lands there.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            Text = base.Text;
            vrcTextfromScanner += e.KeyChar.ToString();

            if (vrcTextfromScanner.EndsWith(vrcPrefix) &&  !string.IsNullOrEmpty(vrcPrefix) && string.IsNullOrWhiteSpace(frtxtBarcode.Text))
            {
                ActiveControl.Text = "";
                frtxtBarcode.Focus();
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// Fired by the keyboard scanner control once a full code has been read between its prefix
        /// and suffix.
        /// </summary>
        private void frtxtBarcode_CodeScanned(object sender, elmeTia.Controls.KeyboardScanner.Utilities.Cl_ScannerEventArgs e)
        {
            ScanProduct(e.ScannedCode);
        }

        /// <summary>
        /// The grids are refreshed afterwards because clearing the buffer changes the bound lists
        /// in place.
        /// </summary>
        private void btnDeleteBuffer_Click(object sender, EventArgs e)
        {
            vrcPresenter.ClearCompletionBuffer();
            RefreshDataSources();

        }

        /// <summary>
        /// Explicit interface member doing the same as CloseWindow, so both paths raise the normal
        /// closing events.
        /// </summary>
        void I_BaseProductV2.Close()
        {
            base.Close();
        }
    }
}
