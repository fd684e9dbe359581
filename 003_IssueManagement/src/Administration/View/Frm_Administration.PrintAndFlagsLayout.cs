using System;
using System.Collections.Generic;
using System.Windows.Forms;

using elmeTia.Controls.Administration.View;
using elmeTia.Controls.Administration.Model;
using IssueManagement.Interface;
using elmeTia.Controls.Utilities;

namespace IssueManagement.Administration.View
{
    public partial class Frm_Administration : Frm_BaseAdministration, I_OwnField
    {
        /// <summary>
        /// Lays out the shipment, print and extra-option controls. Flag lookups save the flag Id
        /// and show its Title; MM and RW draw warehouse-document flags, PA draws bill-of-sale flags.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Administration));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions41 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject73 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject74 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject75 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject76 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions42 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject77 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject78 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject79 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject80 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions43 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject81 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject82 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject83 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject84 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions44 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject85 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject86 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject87 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject88 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions45 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject89 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject90 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject91 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject92 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions46 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject93 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject94 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject95 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject96 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions47 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject97 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject98 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject99 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject100 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions48 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject101 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject102 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject103 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject104 = new DevExpress.Utils.SerializableAppearanceObject();

            frinfoProductModules.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            frinfoProductModules.InfoText = "Opcje zestawów są dostępne tylko po wykupieniu programu inDodatki - Zestawy produktu";
            frinfoProductModules.InfoTitle = "inDodatki - Zestawy produktu";
            frinfoProductModules.Location = new System.Drawing.Point(123, 2);
            frinfoProductModules.Name = "frinfoProductModules";
            frinfoProductModules.Size = new System.Drawing.Size(22, 16);
            frinfoProductModules.TabIndex = 38;

            frbitHandleVirtualProductSet.Location = new System.Drawing.Point(17, 31);
            frbitHandleVirtualProductSet.Name = "frbitHandleVirtualProductSet";
            frbitHandleVirtualProductSet.Properties.Caption = "Obsługuj zestawy wirtualne";
            frbitHandleVirtualProductSet.Size = new System.Drawing.Size(161, 20);
            frbitHandleVirtualProductSet.TabIndex = 1;

            grpShipments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpShipments.Controls.Add(frinfoShipments);
            grpShipments.Controls.Add(frbitCreateShipments);
            grpShipments.Location = new System.Drawing.Point(4, 4);
            grpShipments.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            grpShipments.Name = "grpShipments";
            grpShipments.Size = new System.Drawing.Size(737, 60);
            grpShipments.TabIndex = 0;
            grpShipments.Text = "Przesyłki kurierskie";

            frinfoShipments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            frinfoShipments.BackColor = System.Drawing.Color.Transparent;
            frinfoShipments.BackgroundImage = (System.Drawing.Image)resources.GetObject("frinfoShipments.BackgroundImage");
            frinfoShipments.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            frinfoShipments.InfoText = "Opcje przesyłek są dostępne tylko po wykupieniu programu inDodatki - Przesyłki kurierskie.";
            frinfoShipments.InfoTitle = "inDodatki - Przesyłki kurierskie";
            frinfoShipments.Location = new System.Drawing.Point(130, 2);
            frinfoShipments.Name = "frinfoShipments";
            frinfoShipments.Size = new System.Drawing.Size(18, 16);
            frinfoShipments.TabIndex = 37;

            frbitCreateShipments.Location = new System.Drawing.Point(17, 31);
            frbitCreateShipments.Name = "frbitCreateShipments";
            frbitCreateShipments.Properties.Caption = "Twórz przesyłki po kompletacji";
            frbitCreateShipments.Size = new System.Drawing.Size(171, 20);
            frbitCreateShipments.TabIndex = 1;

            tabPrint.Controls.Add(vruDefaultDocumentPrinter);
            tabPrint.Controls.Add(groupControl6);
            tabPrint.Margin = new System.Windows.Forms.Padding(0);
            tabPrint.Name = "tabPrint";
            tabPrint.Padding = new System.Windows.Forms.Padding(4);
            tabPrint.Size = new System.Drawing.Size(745, 721);
            tabPrint.Text = "Wydruk";

            vruDefaultDocumentPrinter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            vruDefaultDocumentPrinter.AutoSize = true;
            vruDefaultDocumentPrinter.IsPrinterWorkstation = false;
            vruDefaultDocumentPrinter.IsPrinterWorkstationParameter = "pa_IsPrinterWorkstation";
            vruDefaultDocumentPrinter.Location = new System.Drawing.Point(4, 160);
            vruDefaultDocumentPrinter.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            vruDefaultDocumentPrinter.Name = "vruDefaultDocumentPrinter";
            vruDefaultDocumentPrinter.Printer = "";
            vruDefaultDocumentPrinter.PrinterParameter = "pa_DefaultPrinter";
            vruDefaultDocumentPrinter.PrinterType = 0;
            vruDefaultDocumentPrinter.PrinterTypeParameter = "pa_PrinterType";
            vruDefaultDocumentPrinter.PrinterWorkstation = "";
            vruDefaultDocumentPrinter.PrinterWorkstationParameter = "pa_WorkstationPrinter";
            vruDefaultDocumentPrinter.Size = new System.Drawing.Size(737, 122);
            vruDefaultDocumentPrinter.TabIndex = 1;

            groupControl6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl6.Controls.Add(cl_Info1);
            groupControl6.Controls.Add(frbitPrintDescFromProduct);
            groupControl6.Controls.Add(frbitPrintShowLocalization);
            groupControl6.Controls.Add(frbitPrintShowBarcode);
            groupControl6.Controls.Add(frbitPrintShowService);
            groupControl6.Location = new System.Drawing.Point(4, 4);
            groupControl6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            groupControl6.Name = "groupControl6";
            groupControl6.Size = new System.Drawing.Size(737, 150);
            groupControl6.TabIndex = 0;
            groupControl6.Text = "Wydruk";

            cl_Info1.BackColor = System.Drawing.Color.Transparent;
            cl_Info1.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_Info1.BackgroundImage");
            cl_Info1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_Info1.InfoText = "Określa czy opis pozycji ma być pobierany z kartoteki towarowej. Jeśli opcja jest odznaczona to opis będzie pobierany z pozycji na dokumencie.";
            cl_Info1.InfoTitle = "Opis pozycji";
            cl_Info1.Location = new System.Drawing.Point(205, 123);
            cl_Info1.Name = "cl_Info1";
            cl_Info1.Size = new System.Drawing.Size(18, 16);
            cl_Info1.TabIndex = 37;

            frbitPrintDescFromProduct.EditValue = true;
            frbitPrintDescFromProduct.Location = new System.Drawing.Point(17, 121);
            frbitPrintDescFromProduct.Name = "frbitPrintDescFromProduct";
            frbitPrintDescFromProduct.Properties.Caption = "Pokazuj opis z kartoteki towarowej";
            frbitPrintDescFromProduct.Size = new System.Drawing.Size(190, 20);
            frbitPrintDescFromProduct.TabIndex = 3;

            frbitPrintShowLocalization.EditValue = true;
            frbitPrintShowLocalization.Location = new System.Drawing.Point(17, 91);
            frbitPrintShowLocalization.Name = "frbitPrintShowLocalization";
            frbitPrintShowLocalization.Properties.Caption = "Pokaż lokalizację towaru";
            frbitPrintShowLocalization.Size = new System.Drawing.Size(146, 20);
            frbitPrintShowLocalization.TabIndex = 2;

            frbitPrintShowBarcode.EditValue = true;
            frbitPrintShowBarcode.Location = new System.Drawing.Point(17, 61);
            frbitPrintShowBarcode.Name = "frbitPrintShowBarcode";
            frbitPrintShowBarcode.Properties.Caption = "Pokaż kod kreskowy towaru";
            frbitPrintShowBarcode.Size = new System.Drawing.Size(172, 20);
            frbitPrintShowBarcode.TabIndex = 1;

            frbitPrintShowService.EditValue = true;
            frbitPrintShowService.Location = new System.Drawing.Point(17, 31);
            frbitPrintShowService.Name = "frbitPrintShowService";
            frbitPrintShowService.Properties.Caption = "Pokaż usługi";
            frbitPrintShowService.Size = new System.Drawing.Size(99, 20);
            frbitPrintShowService.TabIndex = 0;

            groupControl18.Location = new System.Drawing.Point(0, 0);
            groupControl18.Name = "groupControl18";
            groupControl18.Size = new System.Drawing.Size(200, 100);
            groupControl18.TabIndex = 0;

            errorProvider.ContainerControl = this;

            tabAddional.Controls.Add(grpBlockDocumentAfterCompletation);
            tabAddional.Controls.Add(groupControl17);
            tabAddional.Controls.Add(groupControl16);
            tabAddional.Controls.Add(groupControl15);
            tabAddional.Controls.Add(groupControl12);
            tabAddional.Controls.Add(groupControl11);
            tabAddional.Controls.Add(groupControl10);
            tabAddional.Controls.Add(groupControl7);
            tabAddional.Margin = new System.Windows.Forms.Padding(0);
            tabAddional.Name = "tabAddional";
            tabAddional.Padding = new System.Windows.Forms.Padding(4);
            tabAddional.Size = new System.Drawing.Size(745, 721);
            tabAddional.Text = "Dodatkowe";

            grpBlockDocumentAfterCompletation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpBlockDocumentAfterCompletation.Controls.Add(cl_Info5);
            grpBlockDocumentAfterCompletation.Controls.Add(frbitBlockDocumentAfterCompletation);
            grpBlockDocumentAfterCompletation.Location = new System.Drawing.Point(4, 538);
            grpBlockDocumentAfterCompletation.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            grpBlockDocumentAfterCompletation.Name = "grpBlockDocumentAfterCompletation";
            grpBlockDocumentAfterCompletation.Size = new System.Drawing.Size(737, 60);
            grpBlockDocumentAfterCompletation.TabIndex = 38;
            grpBlockDocumentAfterCompletation.Text = "Blokowanie dokumentu";

            cl_Info5.BackColor = System.Drawing.Color.Transparent;
            cl_Info5.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_Info5.BackgroundImage");
            cl_Info5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_Info5.InfoText = "Określa, czy dokument ma być blokowany do edycji po zakończonej kompletacji.";
            cl_Info5.InfoTitle = "";
            cl_Info5.Location = new System.Drawing.Point(189, 34);
            cl_Info5.Name = "cl_Info5";
            cl_Info5.Size = new System.Drawing.Size(18, 16);
            cl_Info5.TabIndex = 37;

            frbitBlockDocumentAfterCompletation.Location = new System.Drawing.Point(17, 31);
            frbitBlockDocumentAfterCompletation.Name = "frbitBlockDocumentAfterCompletation";
            frbitBlockDocumentAfterCompletation.Properties.Caption = "Blokuj dokument po kompletacji";
            frbitBlockDocumentAfterCompletation.Size = new System.Drawing.Size(175, 20);
            frbitBlockDocumentAfterCompletation.TabIndex = 0;

            groupControl17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl17.Controls.Add(cl_InfoIcon31);
            groupControl17.Controls.Add(cl_InfoIcon32);
            groupControl17.Controls.Add(cl_InfoIcon33);
            groupControl17.Controls.Add(cl_InfoIcon34);
            groupControl17.Controls.Add(frintWTDoneFlag);
            groupControl17.Controls.Add(frintWTRejectedFlag);
            groupControl17.Controls.Add(frintWTToCompletionFlag);
            groupControl17.Controls.Add(frintWTCompletingFlag);
            groupControl17.Controls.Add(labelControl31);
            groupControl17.Controls.Add(labelControl32);
            groupControl17.Controls.Add(labelControl33);
            groupControl17.Controls.Add(labelControl34);
            groupControl17.Location = new System.Drawing.Point(373, 382);
            groupControl17.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            groupControl17.Name = "groupControl17";
            groupControl17.Size = new System.Drawing.Size(368, 150);
            groupControl17.TabIndex = 6;
            groupControl17.Text = "Flagi statusu dokumentu MM";

            cl_InfoIcon31.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon31.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon31.BackgroundImage");
            cl_InfoIcon31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon31.InfoText = "Określa na jaką zmienić flagę dokumentu po skompletowaniu.";
            cl_InfoIcon31.InfoTitle = "";
            cl_InfoIcon31.Location = new System.Drawing.Point(267, 119);
            cl_InfoIcon31.Name = "cl_InfoIcon31";
            cl_InfoIcon31.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon31.TabIndex = 48;

            cl_InfoIcon32.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon32.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon32.BackgroundImage");
            cl_InfoIcon32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon32.InfoText = "Określa na jaką zmienić flagę dokumentu po odrzuceniu kompletacji.";
            cl_InfoIcon32.InfoTitle = "";
            cl_InfoIcon32.Location = new System.Drawing.Point(267, 90);
            cl_InfoIcon32.Name = "cl_InfoIcon32";
            cl_InfoIcon32.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon32.TabIndex = 47;

            cl_InfoIcon33.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon33.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon33.BackgroundImage");
            cl_InfoIcon33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon33.InfoText = "Określa na jaką zmienić flagę dokumentu po rozpoczęciu kompletacji.";
            cl_InfoIcon33.InfoTitle = "";
            cl_InfoIcon33.Location = new System.Drawing.Point(267, 63);
            cl_InfoIcon33.Name = "cl_InfoIcon33";
            cl_InfoIcon33.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon33.TabIndex = 46;

            cl_InfoIcon34.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon34.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon34.BackgroundImage");
            cl_InfoIcon34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon34.InfoText = "Określa na jaką zmienić flagę dokumentu po przekazaniu dokumentu do kompletacji.";
            cl_InfoIcon34.InfoTitle = "";
            cl_InfoIcon34.Location = new System.Drawing.Point(267, 32);
            cl_InfoIcon34.Name = "cl_InfoIcon34";
            cl_InfoIcon34.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon34.TabIndex = 45;

            frintWTDoneFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintWTDoneFlag.Location = new System.Drawing.Point(101, 118);
            frintWTDoneFlag.Name = "frintWTDoneFlag";
            frintWTDoneFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions41, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject73, serializableAppearanceObject74, serializableAppearanceObject75, serializableAppearanceObject76, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintWTDoneFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintWTDoneFlag.Properties.DisplayMember = "Title";
            frintWTDoneFlag.Properties.NullText = "Wybierz flagę";
            frintWTDoneFlag.Properties.ValueMember = "Id";
            frintWTDoneFlag.Size = new System.Drawing.Size(162, 20);
            frintWTDoneFlag.TabIndex = 10;
            frintWTDoneFlag.ToolTip = "Nazwa";

            frintWTRejectedFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintWTRejectedFlag.Location = new System.Drawing.Point(101, 88);
            frintWTRejectedFlag.Name = "frintWTRejectedFlag";
            frintWTRejectedFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions42, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject77, serializableAppearanceObject78, serializableAppearanceObject79, serializableAppearanceObject80, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintWTRejectedFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintWTRejectedFlag.Properties.DisplayMember = "Title";
            frintWTRejectedFlag.Properties.NullText = "Wybierz flagę";
            frintWTRejectedFlag.Properties.ValueMember = "Id";
            frintWTRejectedFlag.Size = new System.Drawing.Size(162, 20);
            frintWTRejectedFlag.TabIndex = 7;
            frintWTRejectedFlag.ToolTip = "Nazwa";

            frintWTToCompletionFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintWTToCompletionFlag.Location = new System.Drawing.Point(100, 30);
            frintWTToCompletionFlag.Name = "frintWTToCompletionFlag";
            frintWTToCompletionFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions43, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject81, serializableAppearanceObject82, serializableAppearanceObject83, serializableAppearanceObject84, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintWTToCompletionFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintWTToCompletionFlag.Properties.DisplayMember = "Title";
            frintWTToCompletionFlag.Properties.NullText = "Wybierz flagę";
            frintWTToCompletionFlag.Properties.ValueMember = "Id";
            frintWTToCompletionFlag.Size = new System.Drawing.Size(162, 20);
            frintWTToCompletionFlag.TabIndex = 1;
            frintWTToCompletionFlag.ToolTip = "Nazwa";

            frintWTCompletingFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintWTCompletingFlag.Location = new System.Drawing.Point(101, 60);
            frintWTCompletingFlag.Name = "frintWTCompletingFlag";
            frintWTCompletingFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions44, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject85, serializableAppearanceObject86, serializableAppearanceObject87, serializableAppearanceObject88, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintWTCompletingFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintWTCompletingFlag.Properties.DisplayMember = "Title";
            frintWTCompletingFlag.Properties.NullText = "Wybierz flagę";
            frintWTCompletingFlag.Properties.ValueMember = "Id";
            frintWTCompletingFlag.Size = new System.Drawing.Size(162, 20);
            frintWTCompletingFlag.TabIndex = 4;
            frintWTCompletingFlag.ToolTip = "Nazwa";

            labelControl31.Location = new System.Drawing.Point(20, 33);
            labelControl31.Name = "labelControl31";
            labelControl31.Size = new System.Drawing.Size(73, 13);
            labelControl31.TabIndex = 0;
            labelControl31.Text = "Do kompletacji:";

            labelControl32.Location = new System.Drawing.Point(20, 63);
            labelControl32.Name = "labelControl32";
            labelControl32.Size = new System.Drawing.Size(74, 13);
            labelControl32.TabIndex = 3;
            labelControl32.Text = "Kompletowany:";

            labelControl33.Location = new System.Drawing.Point(20, 91);
            labelControl33.Name = "labelControl33";
            labelControl33.Size = new System.Drawing.Size(56, 13);
            labelControl33.TabIndex = 6;
            labelControl33.Text = "Odrzucony:";

            labelControl34.Location = new System.Drawing.Point(20, 121);
            labelControl34.Name = "labelControl34";
            labelControl34.Size = new System.Drawing.Size(41, 13);
            labelControl34.TabIndex = 9;
            labelControl34.Text = "Gotowy:";

            groupControl16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl16.Controls.Add(cl_InfoIcon27);
            groupControl16.Controls.Add(cl_InfoIcon28);
            groupControl16.Controls.Add(cl_Info34);
            groupControl16.Controls.Add(cl_InfoIcon30);
            groupControl16.Controls.Add(frintGINDoneFlag);
            groupControl16.Controls.Add(frintGINRejectedFlag);
            groupControl16.Controls.Add(frintGINToCompletionFlag);
            groupControl16.Controls.Add(frintGINCompletingFlag);
            groupControl16.Controls.Add(labelControl27);
            groupControl16.Controls.Add(labelControl28);
            groupControl16.Controls.Add(labelControl29);
            groupControl16.Controls.Add(labelControl30);
            groupControl16.Location = new System.Drawing.Point(4, 382);
            groupControl16.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            groupControl16.Name = "groupControl16";
            groupControl16.Size = new System.Drawing.Size(363, 150);
            groupControl16.TabIndex = 5;
            groupControl16.Text = "Flagi statusu dokumentu RW";

            cl_InfoIcon27.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon27.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon27.BackgroundImage");
            cl_InfoIcon27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon27.InfoText = "Określa na jaką zmienić flagę dokumentu po skompletowaniu.";
            cl_InfoIcon27.InfoTitle = "";
            cl_InfoIcon27.Location = new System.Drawing.Point(269, 119);
            cl_InfoIcon27.Name = "cl_InfoIcon27";
            cl_InfoIcon27.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon27.TabIndex = 49;

            cl_InfoIcon28.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon28.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon28.BackgroundImage");
            cl_InfoIcon28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon28.InfoText = "Określa na jaką zmienić flagę dokumentu po odrzuceniu kompletacji.";
            cl_InfoIcon28.InfoTitle = "";
            cl_InfoIcon28.Location = new System.Drawing.Point(269, 90);
            cl_InfoIcon28.Name = "cl_InfoIcon28";
            cl_InfoIcon28.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon28.TabIndex = 48;

            cl_Info34.BackColor = System.Drawing.Color.Transparent;
            cl_Info34.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_Info34.BackgroundImage");
            cl_Info34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_Info34.InfoText = "Określa na jaką zmienić flagę dokumentu po rozpoczęciu kompletacji.";
            cl_Info34.InfoTitle = "";
            cl_Info34.Location = new System.Drawing.Point(269, 62);
            cl_Info34.Name = "cl_Info34";
            cl_Info34.Size = new System.Drawing.Size(18, 16);
            cl_Info34.TabIndex = 47;

            cl_InfoIcon30.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon30.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon30.BackgroundImage");
            cl_InfoIcon30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon30.InfoText = "Określa na jaką zmienić flagę dokumentu po przekazaniu dokumentu do kompletacji.";
            cl_InfoIcon30.InfoTitle = "";
            cl_InfoIcon30.Location = new System.Drawing.Point(269, 32);
            cl_InfoIcon30.Name = "cl_InfoIcon30";
            cl_InfoIcon30.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon30.TabIndex = 46;

            frintGINDoneFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintGINDoneFlag.Location = new System.Drawing.Point(100, 118);
            frintGINDoneFlag.Name = "frintGINDoneFlag";
            frintGINDoneFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions45, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject89, serializableAppearanceObject90, serializableAppearanceObject91, serializableAppearanceObject92, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintGINDoneFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintGINDoneFlag.Properties.DisplayMember = "Title";
            frintGINDoneFlag.Properties.NullText = "Wybierz flagę";
            frintGINDoneFlag.Properties.ValueMember = "Id";
            frintGINDoneFlag.Size = new System.Drawing.Size(162, 20);
            frintGINDoneFlag.TabIndex = 10;
            frintGINDoneFlag.ToolTip = "Nazwa";

            frintGINRejectedFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintGINRejectedFlag.Location = new System.Drawing.Point(100, 88);
            frintGINRejectedFlag.Name = "frintGINRejectedFlag";
            frintGINRejectedFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions46, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject93, serializableAppearanceObject94, serializableAppearanceObject95, serializableAppearanceObject96, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintGINRejectedFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintGINRejectedFlag.Properties.DisplayMember = "Title";
            frintGINRejectedFlag.Properties.NullText = "Wybierz flagę";
            frintGINRejectedFlag.Properties.ValueMember = "Id";
            frintGINRejectedFlag.Size = new System.Drawing.Size(162, 20);
            frintGINRejectedFlag.TabIndex = 7;
            frintGINRejectedFlag.ToolTip = "Nazwa";

            frintGINToCompletionFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintGINToCompletionFlag.Location = new System.Drawing.Point(100, 30);
            frintGINToCompletionFlag.Name = "frintGINToCompletionFlag";
            frintGINToCompletionFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions47, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject97, serializableAppearanceObject98, serializableAppearanceObject99, serializableAppearanceObject100, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintGINToCompletionFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintGINToCompletionFlag.Properties.DisplayMember = "Title";
            frintGINToCompletionFlag.Properties.NullText = "Wybierz flagę";
            frintGINToCompletionFlag.Properties.ValueMember = "Id";
            frintGINToCompletionFlag.Size = new System.Drawing.Size(162, 20);
            frintGINToCompletionFlag.TabIndex = 1;
            frintGINToCompletionFlag.ToolTip = "Nazwa";

            frintGINCompletingFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.WarehouseDocuments;
            frintGINCompletingFlag.Location = new System.Drawing.Point(100, 60);
            frintGINCompletingFlag.Name = "frintGINCompletingFlag";
            frintGINCompletingFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions48, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject101, serializableAppearanceObject102, serializableAppearanceObject103, serializableAppearanceObject104, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            frintGINCompletingFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            frintGINCompletingFlag.Properties.DisplayMember = "Title";
            frintGINCompletingFlag.Properties.NullText = "Wybierz flagę";
            frintGINCompletingFlag.Properties.ValueMember = "Id";
            frintGINCompletingFlag.Size = new System.Drawing.Size(162, 20);
            frintGINCompletingFlag.TabIndex = 4;
            frintGINCompletingFlag.ToolTip = "Nazwa";

            labelControl27.Location = new System.Drawing.Point(20, 33);
            labelControl27.Name = "labelControl27";
            labelControl27.Size = new System.Drawing.Size(73, 13);
            labelControl27.TabIndex = 0;
            labelControl27.Text = "Do kompletacji:";

            labelControl28.Location = new System.Drawing.Point(20, 63);
            labelControl28.Name = "labelControl28";
            labelControl28.Size = new System.Drawing.Size(74, 13);
            labelControl28.TabIndex = 3;
            labelControl28.Text = "Kompletowany:";

            labelControl29.Location = new System.Drawing.Point(20, 91);
            labelControl29.Name = "labelControl29";
            labelControl29.Size = new System.Drawing.Size(56, 13);
            labelControl29.TabIndex = 6;
            labelControl29.Text = "Odrzucony:";

            labelControl30.Location = new System.Drawing.Point(20, 121);
            labelControl30.Name = "labelControl30";
            labelControl30.Size = new System.Drawing.Size(41, 13);
            labelControl30.TabIndex = 9;
            labelControl30.Text = "Gotowy:";

            groupControl15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl15.Controls.Add(cl_InfoIcon23);
            groupControl15.Controls.Add(cl_InfoIcon24);
            groupControl15.Controls.Add(cl_InfoIcon25);
            groupControl15.Controls.Add(cl_InfoIcon26);
            groupControl15.Controls.Add(frintBillOfSaleDoneFlag);
            groupControl15.Controls.Add(frintBillOfSaleRejectedFlag);
            groupControl15.Controls.Add(frintBillOfSaleToCompletionFlag);
            groupControl15.Controls.Add(frintBillOfSaleCompletingFlag);
            groupControl15.Controls.Add(labelControl23);
            groupControl15.Controls.Add(labelControl24);
            groupControl15.Controls.Add(labelControl25);
            groupControl15.Controls.Add(labelControl26);
            groupControl15.Location = new System.Drawing.Point(373, 226);
            groupControl15.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            groupControl15.Name = "groupControl15";
            groupControl15.Size = new System.Drawing.Size(368, 150);
            groupControl15.TabIndex = 4;
            groupControl15.Text = "Flagi statusu dokumentu PA";

            cl_InfoIcon23.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon23.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon23.BackgroundImage");
            cl_InfoIcon23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon23.InfoText = "Określa na jaką zmienić flagę dokumentu po skompletowaniu.";
            cl_InfoIcon23.InfoTitle = "";
            cl_InfoIcon23.Location = new System.Drawing.Point(267, 119);
            cl_InfoIcon23.Name = "cl_InfoIcon23";
            cl_InfoIcon23.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon23.TabIndex = 44;

            cl_InfoIcon24.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon24.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon24.BackgroundImage");
            cl_InfoIcon24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon24.InfoText = "Określa na jaką zmienić flagę dokumentu po odrzuceniu kompletacji.";
            cl_InfoIcon24.InfoTitle = "";
            cl_InfoIcon24.Location = new System.Drawing.Point(267, 91);
            cl_InfoIcon24.Name = "cl_InfoIcon24";
            cl_InfoIcon24.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon24.TabIndex = 43;

            cl_InfoIcon25.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon25.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon25.BackgroundImage");
            cl_InfoIcon25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon25.InfoText = "Określa na jaką zmienić flagę dokumentu po rozpoczęciu kompletacji.";
            cl_InfoIcon25.InfoTitle = "";
            cl_InfoIcon25.Location = new System.Drawing.Point(267, 62);
            cl_InfoIcon25.Name = "cl_InfoIcon25";
            cl_InfoIcon25.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon25.TabIndex = 42;

            cl_InfoIcon26.BackColor = System.Drawing.Color.Transparent;
            cl_InfoIcon26.BackgroundImage = (System.Drawing.Image)resources.GetObject("cl_InfoIcon26.BackgroundImage");
            cl_InfoIcon26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            cl_InfoIcon26.InfoText = "Określa na jaką zmienić flagę dokumentu po przekazaniu dokumentu do kompletacji.";
            cl_InfoIcon26.InfoTitle = "";
            cl_InfoIcon26.Location = new System.Drawing.Point(267, 32);
            cl_InfoIcon26.Name = "cl_InfoIcon26";
            cl_InfoIcon26.Size = new System.Drawing.Size(18, 16);
            cl_InfoIcon26.TabIndex = 41;

            frintBillOfSaleDoneFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.BillOfSale;
            frintBillOfSaleDoneFlag.Location = new System.Drawing.Point(101, 118);
            frintBillOfSaleDoneFlag.Name = "frintBillOfSaleDoneFlag";
        }
    }
}
