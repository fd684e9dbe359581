using System;
using System.Windows.Forms;

namespace IssueManagement.Administration.View
{
    using elmeTia.Controls.Administration.View;

    public partial class Frm_Administration : Frm_BaseAdministration, IssueManagement.Interface.I_OwnField
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Administration));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl2.Margin = new Padding(0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new Padding(4);
            this.groupControl2.Size = new System.Drawing.Size(737, 713);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Pole Własne";
            this.grcOwnField.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.grcOwnField.DataSource = this.bsFileColumn;
            this.grcOwnField.Location = new System.Drawing.Point(6, 27);
            this.grcOwnField.MainView = this.grvOwnFileds;
            this.grcOwnField.Margin = new Padding(0);
            this.grcOwnField.Name = "grcOwnField";
            this.grcOwnField.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grcOwnField.Size = new System.Drawing.Size(725, 680);
            this.grcOwnField.TabIndex = 0;
            this.grcOwnField.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvOwnFileds,
            this.gridView1});
            this.grcOwnField.Load += new System.EventHandler(this.grcOwnField_Load);
            // 
            // bsFileColumn
            // 
            this.bsFileColumn.DataSource = typeof(IssueManagementAPI.Components.OwnField.Entity.ClE_OwnField);
            // 
            // grvOwnFileds
            // 
            this.grvOwnFileds.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCheck,
            this.gridColumnOwnField});
            this.grvOwnFileds.GridControl = this.grcOwnField;
            this.grvOwnFileds.Name = "grvOwnFileds";
            this.grvOwnFileds.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvOwnFileds.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvOwnFileds.OptionsCustomization.AllowColumnMoving = false;
            this.grvOwnFileds.OptionsCustomization.AllowFilter = false;
            this.grvOwnFileds.OptionsCustomization.AllowGroup = false;
            this.grvOwnFileds.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvOwnFileds.OptionsDetail.EnableMasterViewMode = false;
            this.grvOwnFileds.OptionsMenu.EnableColumnMenu = false;
            this.grvOwnFileds.OptionsMenu.EnableFooterMenu = false;
            this.grvOwnFileds.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvOwnFileds.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvOwnFileds.OptionsView.ShowAutoFilterRow = true;
            this.grvOwnFileds.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnCheck
            // 
            this.gridColumnCheck.Caption = "Zaznacz";
            this.gridColumnCheck.FieldName = "Checked";
            this.gridColumnCheck.Name = "gridColumnCheck";
            this.gridColumnCheck.Visible = true;
            this.gridColumnCheck.VisibleIndex = 1;
            this.gridColumnCheck.Width = 50;
            // 
            // gridColumnOwnField
            // 
            this.gridColumnOwnField.Caption = "Pole Własne";
            this.gridColumnOwnField.FieldName = "Name";
            this.gridColumnOwnField.Name = "gridColumnOwnField";
            this.gridColumnOwnField.OptionsColumn.AllowEdit = false;
            this.gridColumnOwnField.OptionsColumn.ReadOnly = true;
            this.gridColumnOwnField.Visible = true;
            this.gridColumnOwnField.VisibleIndex = 0;
            this.gridColumnOwnField.Width = 274;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colName,
            this.colChecked});
            this.gridView1.GridControl = this.grcOwnField;
            this.gridView1.Name = "gridView1";
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 0;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            // 
            // colChecked
            // 
            this.colChecked.FieldName = "Checked";
            this.colChecked.Name = "colChecked";
            this.colChecked.Visible = true;
            this.colChecked.VisibleIndex = 2;
            // 
            // tabDocuments
            // 
            this.tabDocuments.Controls.Add(this.gpcCompletionWS);
            this.tabDocuments.Controls.Add(this.groupControl5);
            this.tabDocuments.Controls.Add(this.groupControl4);
            this.tabDocuments.Controls.Add(this.groupControl3);
            this.tabDocuments.Margin = new Padding(0);
            this.tabDocuments.Name = "tabDocuments";
            this.tabDocuments.Padding = new Padding(4);
            this.tabDocuments.Size = new System.Drawing.Size(745, 721);
            this.tabDocuments.Text = "Dokumenty";
            // 
            // gpcCompletionWS
            // 
            this.gpcCompletionWS.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.gpcCompletionWS.Controls.Add(this.frinfoSaveIncompleteWS);
            this.gpcCompletionWS.Controls.Add(this.frbitSaveIncompleteWS);
            this.gpcCompletionWS.Location = new System.Drawing.Point(4, 190);
            this.gpcCompletionWS.Margin = new Padding(0, 3, 0, 3);
            this.gpcCompletionWS.Name = "gpcCompletionWS";
            this.gpcCompletionWS.Size = new System.Drawing.Size(737, 60);
            this.gpcCompletionWS.TabIndex = 1;
            this.gpcCompletionWS.Text = "Kompletacja WZ";
            // 
            // frinfoSaveIncompleteWS
            // 
            this.frinfoSaveIncompleteWS.BackColor = System.Drawing.Color.Transparent;
            this.frinfoSaveIncompleteWS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoSaveIncompleteWS.BackgroundImage")));
            this.frinfoSaveIncompleteWS.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoSaveIncompleteWS.InfoText = "Umożliwia zapis kompletacji w przypadku niezeskanowania wszystkich towarów.";
            this.frinfoSaveIncompleteWS.InfoTitle = "Zapis niepełnej kompletacji";
            this.frinfoSaveIncompleteWS.Location = new System.Drawing.Point(217, 31);
            this.frinfoSaveIncompleteWS.Name = "frinfoSaveIncompleteWS";
            this.frinfoSaveIncompleteWS.Size = new System.Drawing.Size(18, 16);
            this.frinfoSaveIncompleteWS.TabIndex = 39;
            // 
            // frbitSaveIncompleteWS
            // 
            this.frbitSaveIncompleteWS.Location = new System.Drawing.Point(17, 31);
            this.frbitSaveIncompleteWS.Name = "frbitSaveIncompleteWS";
            this.frbitSaveIncompleteWS.Properties.Caption = "Umożliwiaj zapis niepełnej kompletacji";
            this.frbitSaveIncompleteWS.Size = new System.Drawing.Size(218, 20);
            this.frbitSaveIncompleteWS.TabIndex = 0;
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.groupControl5.Controls.Add(this.frintPrintAfterCompletionStartedOptions);
            this.groupControl5.Controls.Add(this.frbitPrintEndDocument);
            this.groupControl5.Controls.Add(this.frbitPrintAfterCompletionStarted);
            this.groupControl5.Location = new System.Drawing.Point(4, 531);
            this.groupControl5.Margin = new Padding(0, 3, 0, 0);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(737, 180);
            this.groupControl5.TabIndex = 3;
            this.groupControl5.Text = "Wydruk";
            // 
            // frintPrintAfterCompletionStartedOptions
            // 
            this.frintPrintAfterCompletionStartedOptions.EditValue = 0;
            this.frintPrintAfterCompletionStartedOptions.Enabled = false;
            this.frintPrintAfterCompletionStartedOptions.Location = new System.Drawing.Point(33, 52);
            this.frintPrintAfterCompletionStartedOptions.Name = "frintPrintAfterCompletionStartedOptions";
            this.frintPrintAfterCompletionStartedOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.frintPrintAfterCompletionStartedOptions.Properties.Appearance.Options.UseBackColor = true;
            this.frintPrintAfterCompletionStartedOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.frintPrintAfterCompletionStartedOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Pokaż podgląd wydruku"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Drukuj automatycznie"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Drukuj oraz pokaż podgląd wydruku")});
            this.frintPrintAfterCompletionStartedOptions.Size = new System.Drawing.Size(230, 96);
            this.frintPrintAfterCompletionStartedOptions.TabIndex = 1;
            // 
            // frbitPrintEndDocument
            // 
            this.frbitPrintEndDocument.Location = new System.Drawing.Point(17, 151);
            this.frbitPrintEndDocument.Name = "frbitPrintEndDocument";
            this.frbitPrintEndDocument.Properties.Caption = "Drukuj dokument końcowy po zakończeniu kompletacji";
            this.frbitPrintEndDocument.Size = new System.Drawing.Size(292, 20);
            this.frbitPrintEndDocument.TabIndex = 2;
            // 
            // frbitPrintAfterCompletionStarted
            // 
            this.frbitPrintAfterCompletionStarted.Location = new System.Drawing.Point(17, 31);
            this.frbitPrintAfterCompletionStarted.Name = "frbitPrintAfterCompletionStarted";
            this.frbitPrintAfterCompletionStarted.Properties.Caption = "Drukuj przed rozpoczęciem kompletacji";
            this.frbitPrintAfterCompletionStarted.Size = new System.Drawing.Size(222, 20);
            this.frbitPrintAfterCompletionStarted.TabIndex = 0;
            this.frbitPrintAfterCompletionStarted.CheckedChanged += new System.EventHandler(this.frbitPrintAfterCompletionStarted_CheckedChanged);
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.frinfoGenerateDifferentialSalesOrder);
            this.groupControl4.Controls.Add(this.frinfoSaveIncompleteSOConditionFlag);
            this.groupControl4.Controls.Add(this.frinfoSaveIncompleteSO);
            this.groupControl4.Controls.Add(this.frinfoActionAfterCompletionPlus);
            this.groupControl4.Controls.Add(this.frintGenerateDifferentialSalesOrderConditionFlag);
            this.groupControl4.Controls.Add(this.frintSaveIncompleteSOConditionFlag);
            this.groupControl4.Controls.Add(this.frintGenerateDifferentialSalesOrderCondition);
            this.groupControl4.Controls.Add(this.frbitGenerateDifferentialSalesOrder);
            this.groupControl4.Controls.Add(this.frintSaveIncompleteConditionSO);
            this.groupControl4.Controls.Add(this.frintDocumentTypeOwnField);
            this.groupControl4.Controls.Add(this.frbitSaveIncompleteSO);
            this.groupControl4.Controls.Add(this.labelControl2);
            this.groupControl4.Controls.Add(this.frintActionAfterSOCompletation);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Location = new System.Drawing.Point(4, 256);
            this.groupControl4.Margin = new Padding(0, 3, 0, 3);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(737, 270);
            this.groupControl4.TabIndex = 2;
            this.groupControl4.Text = "Kompletacja ZK";
            // 
            // frinfoGenerateDifferentialSalesOrder
            // 
            this.frinfoGenerateDifferentialSalesOrder.BackColor = System.Drawing.Color.Transparent;
            this.frinfoGenerateDifferentialSalesOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoGenerateDifferentialSalesOrder.BackgroundImage")));
            this.frinfoGenerateDifferentialSalesOrder.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoGenerateDifferentialSalesOrder.InfoText = "Zamówienie różnicowe zostanie utworzone tylko w przypadku, \r\ngdy po kompletacji tworzony jest dokument i wystąpiły różnice\r\npomiędzy ilością na ZK, a ilością skompletowaną ";
            this.frinfoGenerateDifferentialSalesOrder.InfoTitle = "Generacja dokumentów różnicowych";
            this.frinfoGenerateDifferentialSalesOrder.Location = new System.Drawing.Point(187, 182);
            this.frinfoGenerateDifferentialSalesOrder.Name = "frinfoGenerateDifferentialSalesOrder";
            this.frinfoGenerateDifferentialSalesOrder.Size = new System.Drawing.Size(18, 16);
            this.frinfoGenerateDifferentialSalesOrder.TabIndex = 43;
            // 
            // frinfoSaveIncompleteSOConditionFlag
            // 
            this.frinfoSaveIncompleteSOConditionFlag.BackColor = System.Drawing.Color.Transparent;
            this.frinfoSaveIncompleteSOConditionFlag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoSaveIncompleteSOConditionFlag.BackgroundImage")));
            this.frinfoSaveIncompleteSOConditionFlag.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoSaveIncompleteSOConditionFlag.InfoText = "Zapis niepełnej kompletacji dla dokumentów z flagą wymaga Plusa";
            this.frinfoSaveIncompleteSOConditionFlag.InfoTitle = "Zapis niepełnej kompletacji dla dokumentów z flagą";
            this.frinfoSaveIncompleteSOConditionFlag.Location = new System.Drawing.Point(470, 152);
            this.frinfoSaveIncompleteSOConditionFlag.Name = "frinfoSaveIncompleteSOConditionFlag";
            this.frinfoSaveIncompleteSOConditionFlag.Size = new System.Drawing.Size(18, 16);
            this.frinfoSaveIncompleteSOConditionFlag.TabIndex = 42;
            this.frinfoSaveIncompleteSOConditionFlag.Visible = false;
            // 
            // frinfoSaveIncompleteSO
            // 
            this.frinfoSaveIncompleteSO.BackColor = System.Drawing.Color.Transparent;
            this.frinfoSaveIncompleteSO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoSaveIncompleteSO.BackgroundImage")));
            this.frinfoSaveIncompleteSO.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoSaveIncompleteSO.InfoText = "Umożliwia zapis kompletacji w przypadku nieskompletowania wszystkich towarów.";
            this.frinfoSaveIncompleteSO.InfoTitle = "Zapis niepełnej kompletacji";
            this.frinfoSaveIncompleteSO.Location = new System.Drawing.Point(218, 92);
            this.frinfoSaveIncompleteSO.Name = "frinfoSaveIncompleteSO";
            this.frinfoSaveIncompleteSO.Size = new System.Drawing.Size(18, 16);
            this.frinfoSaveIncompleteSO.TabIndex = 41;
            // 
            // frinfoActionAfterCompletionPlus
            // 
            this.frinfoActionAfterCompletionPlus.BackColor = System.Drawing.Color.Transparent;
            this.frinfoActionAfterCompletionPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoActionAfterCompletionPlus.BackgroundImage")));
            this.frinfoActionAfterCompletionPlus.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoActionAfterCompletionPlus.InfoText = "Obsługa akcji po kompletacji wymaga Plusa";
            this.frinfoActionAfterCompletionPlus.InfoTitle = "Wymagania";
            this.frinfoActionAfterCompletionPlus.Location = new System.Drawing.Point(410, 31);
            this.frinfoActionAfterCompletionPlus.Name = "frinfoActionAfterCompletionPlus";
            this.frinfoActionAfterCompletionPlus.Size = new System.Drawing.Size(18, 16);
            this.frinfoActionAfterCompletionPlus.TabIndex = 40;
            this.frinfoActionAfterCompletionPlus.Visible = false;
            // 
            // frintGenerateDifferentialSalesOrderConditionFlag
            // 
            this.frintGenerateDifferentialSalesOrderConditionFlag.Enabled = false;
            this.frintGenerateDifferentialSalesOrderConditionFlag.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.Int32;
            this.frintGenerateDifferentialSalesOrderConditionFlag.Location = new System.Drawing.Point(334, 241);
            this.frintGenerateDifferentialSalesOrderConditionFlag.Name = "frintGenerateDifferentialSalesOrderConditionFlag";
            this.frintGenerateDifferentialSalesOrderConditionFlag.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IssueReceiveCompletion;
            this.frintGenerateDifferentialSalesOrderConditionFlag.OwnFieldType = IssueManagement.Enumeration.E_OwnFieldType.Any;
            this.frintGenerateDifferentialSalesOrderConditionFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usuń", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintGenerateDifferentialSalesOrderConditionFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintGenerateDifferentialSalesOrderConditionFlag.Properties.DisplayMember = "Name";
            this.frintGenerateDifferentialSalesOrderConditionFlag.Properties.NullText = "Wybierz pole rozszerzone";
            this.frintGenerateDifferentialSalesOrderConditionFlag.Properties.ValueMember = "Id";
            this.frintGenerateDifferentialSalesOrderConditionFlag.Size = new System.Drawing.Size(139, 20);
            this.frintGenerateDifferentialSalesOrderConditionFlag.TabIndex = 14;
            this.frintGenerateDifferentialSalesOrderConditionFlag.ToolTip = "Nazwa pola";
            // 
            // frintSaveIncompleteSOConditionFlag
            // 
            this.frintSaveIncompleteSOConditionFlag.Enabled = false;
            this.frintSaveIncompleteSOConditionFlag.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.Int32;
            this.frintSaveIncompleteSOConditionFlag.Location = new System.Drawing.Point(328, 151);
            this.frintSaveIncompleteSOConditionFlag.Name = "frintSaveIncompleteSOConditionFlag";
            this.frintSaveIncompleteSOConditionFlag.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IssueReceiveCompletion;
            this.frintSaveIncompleteSOConditionFlag.OwnFieldType = IssueManagement.Enumeration.E_OwnFieldType.Any;
            this.frintSaveIncompleteSOConditionFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usuń", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintSaveIncompleteSOConditionFlag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintSaveIncompleteSOConditionFlag.Properties.DisplayMember = "Name";
            this.frintSaveIncompleteSOConditionFlag.Properties.NullText = "Wybierz pole rozszerzone";
            this.frintSaveIncompleteSOConditionFlag.Properties.ValueMember = "Id";
            this.frintSaveIncompleteSOConditionFlag.Size = new System.Drawing.Size(139, 20);
            this.frintSaveIncompleteSOConditionFlag.TabIndex = 10;
            this.frintSaveIncompleteSOConditionFlag.ToolTip = "Nazwa pola";
            // 
            // frintGenerateDifferentialSalesOrderCondition
            // 
            this.frintGenerateDifferentialSalesOrderCondition.EditValue = 0;
            this.frintGenerateDifferentialSalesOrderCondition.Enabled = false;
            this.frintGenerateDifferentialSalesOrderCondition.Location = new System.Drawing.Point(40, 205);
            this.frintGenerateDifferentialSalesOrderCondition.Name = "frintGenerateDifferentialSalesOrderCondition";
            this.frintGenerateDifferentialSalesOrderCondition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.frintGenerateDifferentialSalesOrderCondition.Properties.Appearance.Options.UseBackColor = true;
            this.frintGenerateDifferentialSalesOrderCondition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.frintGenerateDifferentialSalesOrderCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Zawsze"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Tylko dla dokumentów, gdzie wybrane jest pole własne")});
            this.frintGenerateDifferentialSalesOrderCondition.Size = new System.Drawing.Size(301, 64);
            this.frintGenerateDifferentialSalesOrderCondition.TabIndex = 13;
            this.frintGenerateDifferentialSalesOrderCondition.EditValueChanged += new System.EventHandler(this.frintGenerateDifferentialSalesOrderCondition_EditValueChanged);
            // 
            // frbitGenerateDifferentialSalesOrder
            // 
            this.frbitGenerateDifferentialSalesOrder.Enabled = false;
            this.frbitGenerateDifferentialSalesOrder.Location = new System.Drawing.Point(17, 181);
            this.frbitGenerateDifferentialSalesOrder.Name = "frbitGenerateDifferentialSalesOrder";
            this.frbitGenerateDifferentialSalesOrder.Properties.Caption = "Generuj zamówienia różnicowe";
            this.frbitGenerateDifferentialSalesOrder.Size = new System.Drawing.Size(177, 20);
            this.frbitGenerateDifferentialSalesOrder.TabIndex = 11;
            this.frbitGenerateDifferentialSalesOrder.CheckedChanged += new System.EventHandler(this.frbitGenerateDifferentialSalesOrder_CheckedChanged);
            // 
            // frintSaveIncompleteConditionSO
            // 
            this.frintSaveIncompleteConditionSO.EditValue = 0;
            this.frintSaveIncompleteConditionSO.Enabled = false;
            this.frintSaveIncompleteConditionSO.Location = new System.Drawing.Point(36, 115);
            this.frintSaveIncompleteConditionSO.Name = "frintSaveIncompleteConditionSO";
            this.frintSaveIncompleteConditionSO.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.frintSaveIncompleteConditionSO.Properties.Appearance.Options.UseBackColor = true;
            this.frintSaveIncompleteConditionSO.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.frintSaveIncompleteConditionSO.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Zawsze"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Tylko dla dokumentów, gdzie wybrane jest pole własne")});
            this.frintSaveIncompleteConditionSO.Size = new System.Drawing.Size(301, 64);
            this.frintSaveIncompleteConditionSO.TabIndex = 9;
            this.frintSaveIncompleteConditionSO.EditValueChanged += new System.EventHandler(this.frintSaveIncompleteConditionSO_EditValueChanged);
            // 
            // frintDocumentTypeOwnField
            // 
            this.frintDocumentTypeOwnField.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.Int32;
            this.frintDocumentTypeOwnField.Location = new System.Drawing.Point(177, 60);
            this.frintDocumentTypeOwnField.Name = "frintDocumentTypeOwnField";
            this.frintDocumentTypeOwnField.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IssueReceiveCompletion;
            this.frintDocumentTypeOwnField.OwnFieldType = IssueManagement.Enumeration.E_OwnFieldType.Any;
            this.frintDocumentTypeOwnField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usuń", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintDocumentTypeOwnField.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintDocumentTypeOwnField.Properties.DisplayMember = "Name";
            this.frintDocumentTypeOwnField.Properties.NullText = "Wybierz pole rozszerzone";
            this.frintDocumentTypeOwnField.Properties.ValueMember = "Id";
            this.frintDocumentTypeOwnField.Size = new System.Drawing.Size(231, 20);
            this.frintDocumentTypeOwnField.TabIndex = 3;
            this.frintDocumentTypeOwnField.ToolTip = "Nazwa pola";
            // 
            // frbitSaveIncompleteSO
            // 
            this.frbitSaveIncompleteSO.Location = new System.Drawing.Point(17, 91);
            this.frbitSaveIncompleteSO.Name = "frbitSaveIncompleteSO";
            this.frbitSaveIncompleteSO.Properties.Caption = "Umożliwiaj zapis niepełnej kompletacji";
            this.frbitSaveIncompleteSO.Size = new System.Drawing.Size(218, 20);
            this.frbitSaveIncompleteSO.TabIndex = 7;
            this.frbitSaveIncompleteSO.CheckedChanged += new System.EventHandler(this.frbitSaveIncompleteSO_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(40, 63);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(131, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Dokument w polu własnym:";
            // 
            // frintActionAfterSOCompletation
            // 
            this.frintActionAfterSOCompletation.Location = new System.Drawing.Point(127, 30);
            this.frintActionAfterSOCompletation.Name = "frintActionAfterSOCompletation";
            this.frintActionAfterSOCompletation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintActionAfterSOCompletation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Akcja", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintActionAfterSOCompletation.Properties.DataSource = this.actionAfterCompletionSO;
            this.frintActionAfterSOCompletation.Properties.DisplayMember = "Value";
            this.frintActionAfterSOCompletation.Properties.NullText = "Wybierz akcję po kompletacji";
            this.frintActionAfterSOCompletation.Properties.ValueMember = "Key";
            this.frintActionAfterSOCompletation.Size = new System.Drawing.Size(278, 20);
            this.frintActionAfterSOCompletation.TabIndex = 1;
            this.frintActionAfterSOCompletation.EditValueChanged += new System.EventHandler(this.frintActionAfterSOCompletation_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(101, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Akcja po kompletacji:";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.frbitShowAdvanceSalesOrder);
            this.groupControl3.Controls.Add(this.frinfoRealizedSalesOrderCompletation);
            this.groupControl3.Controls.Add(this.frinfoCompleteDocumentOnlyWithFlag);
            this.groupControl3.Controls.Add(this.lblCompleteDocumentType);
            this.groupControl3.Controls.Add(this.frintCompleteDocumentOnlyWithFlag);
            this.groupControl3.Controls.Add(this.frbitShowRealizedSO);
            this.groupControl3.Controls.Add(this.frbitShowWT);
            this.groupControl3.Controls.Add(this.frbitShowGIN);
            this.groupControl3.Controls.Add(this.frbitShowAutoWS);
            this.groupControl3.Controls.Add(this.frbitShowBillOfSale);
            this.groupControl3.Controls.Add(this.frbitShowSO);
            this.groupControl3.Controls.Add(this.frbitShowWS);
            this.groupControl3.Controls.Add(this.frbitShowSI);
            this.groupControl3.Location = new System.Drawing.Point(4, 4);
            this.groupControl3.Margin = new Padding(0, 0, 0, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(737, 180);
            this.groupControl3.TabIndex = 0;
            this.groupControl3.Text = "Obsługiwane dokumenty";
            // 
            // frbitShowAdvanceSalesOrder
            // 
            this.frbitShowAdvanceSalesOrder.Location = new System.Drawing.Point(420, 151);
            this.frbitShowAdvanceSalesOrder.Name = "frbitShowAdvanceSalesOrder";
            this.frbitShowAdvanceSalesOrder.Properties.Caption = "Zamówienia zaliczkowe";
            this.frbitShowAdvanceSalesOrder.Size = new System.Drawing.Size(206, 20);
            this.frbitShowAdvanceSalesOrder.TabIndex = 39;
            // 
            // frinfoRealizedSalesOrderCompletation
            // 
            this.frinfoRealizedSalesOrderCompletation.BackColor = System.Drawing.Color.Transparent;
            this.frinfoRealizedSalesOrderCompletation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoRealizedSalesOrderCompletation.BackgroundImage")));
            this.frinfoRealizedSalesOrderCompletation.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoRealizedSalesOrderCompletation.InfoText = "Dla zrealizowanych ZK nie będą zapisywane informacje w polach własnych dla doku" +
    "mentów powiązanych.";
            this.frinfoRealizedSalesOrderCompletation.InfoTitle = "";
            this.frinfoRealizedSalesOrderCompletation.Location = new System.Drawing.Point(618, 92);
            this.frinfoRealizedSalesOrderCompletation.Name = "frinfoRealizedSalesOrderCompletation";
            this.frinfoRealizedSalesOrderCompletation.Size = new System.Drawing.Size(18, 16);
            this.frinfoRealizedSalesOrderCompletation.TabIndex = 38;
            // 
            // frinfoCompleteDocumentOnlyWithFlag
            // 
            this.frinfoCompleteDocumentOnlyWithFlag.BackColor = System.Drawing.Color.Transparent;
            this.frinfoCompleteDocumentOnlyWithFlag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoCompleteDocumentOnlyWithFlag.BackgroundImage")));
            this.frinfoCompleteDocumentOnlyWithFlag.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoCompleteDocumentOnlyWithFlag.InfoText = "Flagę \"Do kompletacji\" dla poszczególnych dokumentów ustawia się w zakładce \"Dodatkowe\"";
            this.frinfoCompleteDocumentOnlyWithFlag.InfoTitle = "";
            this.frinfoCompleteDocumentOnlyWithFlag.Location = new System.Drawing.Point(336, 32);
            this.frinfoCompleteDocumentOnlyWithFlag.Name = "frinfoCompleteDocumentOnlyWithFlag";
            this.frinfoCompleteDocumentOnlyWithFlag.Size = new System.Drawing.Size(18, 16);
            this.frinfoCompleteDocumentOnlyWithFlag.TabIndex = 37;
            // 
            // lblCompleteDocumentType
            // 
            this.lblCompleteDocumentType.Location = new System.Drawing.Point(20, 63);
            this.lblCompleteDocumentType.Name = "lblCompleteDocumentType";
            this.lblCompleteDocumentType.Size = new System.Drawing.Size(155, 13);
            this.lblCompleteDocumentType.TabIndex = 34;
            this.lblCompleteDocumentType.Text = "Obsługiwane typy dokumentów:";
            // 
            // frintCompleteDocumentOnlyWithFlag
            // 
            this.frintCompleteDocumentOnlyWithFlag.Location = new System.Drawing.Point(17, 31);
            this.frintCompleteDocumentOnlyWithFlag.Name = "frintCompleteDocumentOnlyWithFlag";
            this.frintCompleteDocumentOnlyWithFlag.Properties.Caption = "Kompletuj tylko dokumenty z ustawioną flagą \"Do kompletacji\"";
            this.frintCompleteDocumentOnlyWithFlag.Size = new System.Drawing.Size(320, 20);
            this.frintCompleteDocumentOnlyWithFlag.TabIndex = 33;
            // 
            // frbitShowRealizedSO
            // 
            this.frbitShowRealizedSO.Location = new System.Drawing.Point(420, 91);
            this.frbitShowRealizedSO.Name = "frbitShowRealizedSO";
            this.frbitShowRealizedSO.Properties.Caption = "Zamówienia od klientów zrealizowane";
            this.frbitShowRealizedSO.Size = new System.Drawing.Size(206, 20);
            this.frbitShowRealizedSO.TabIndex = 2;
            // 
            // frbitShowWT
            // 
            this.frbitShowWT.EditValue = true;
            this.frbitShowWT.Location = new System.Drawing.Point(420, 121);
            this.frbitShowWT.Name = "frbitShowWT";
            this.frbitShowWT.Properties.Caption = "Przesunięcia międzymagazynowe";
            this.frbitShowWT.Size = new System.Drawing.Size(181, 20);
            this.frbitShowWT.TabIndex = 6;
            // 
            // frbitShowGIN
            // 
            this.frbitShowGIN.EditValue = true;
            this.frbitShowGIN.Location = new System.Drawing.Point(246, 121);
            this.frbitShowGIN.Name = "frbitShowGIN";
            this.frbitShowGIN.Properties.Caption = "Rozchody wewnętrzne";
            this.frbitShowGIN.Size = new System.Drawing.Size(145, 20);
            this.frbitShowGIN.TabIndex = 5;
            // 
            // frbitShowAutoWS
            // 
            this.frbitShowAutoWS.EditValue = true;
            this.frbitShowAutoWS.Location = new System.Drawing.Point(37, 151);
            this.frbitShowAutoWS.Name = "frbitShowAutoWS";
            this.frbitShowAutoWS.Properties.Caption = "Wydania zewnętrzne automatyczne";
            this.frbitShowAutoWS.Size = new System.Drawing.Size(201, 20);
            this.frbitShowAutoWS.TabIndex = 7;
            // 
            // frbitShowBillOfSale
            // 
            this.frbitShowBillOfSale.Location = new System.Drawing.Point(246, 151);
            this.frbitShowBillOfSale.Name = "frbitShowBillOfSale";
            this.frbitShowBillOfSale.Properties.Caption = "Paragony";
            this.frbitShowBillOfSale.Size = new System.Drawing.Size(75, 20);
            this.frbitShowBillOfSale.TabIndex = 8;
            // 
            // frbitShowSO
            // 
            this.frbitShowSO.Location = new System.Drawing.Point(246, 91);
            this.frbitShowSO.Name = "frbitShowSO";
            this.frbitShowSO.Properties.Caption = "Zamówienia od klientów";
            this.frbitShowSO.Size = new System.Drawing.Size(149, 20);
            this.frbitShowSO.TabIndex = 1;
            // 
            // frbitShowWS
            // 
            this.frbitShowWS.EditValue = true;
            this.frbitShowWS.Location = new System.Drawing.Point(37, 121);
            this.frbitShowWS.Name = "frbitShowWS";
            this.frbitShowWS.Properties.Caption = "Wydania zewnętrzne";
            this.frbitShowWS.Size = new System.Drawing.Size(129, 20);
            this.frbitShowWS.TabIndex = 4;
            this.frbitShowWS.CheckedChanged += new EventHandler(this.frbitShowWS_CheckedChanged);
            // 
            // frbitShowSI
            // 
            this.frbitShowSI.EditValue = true;
            this.frbitShowSI.Location = new System.Drawing.Point(37, 91);
            this.frbitShowSI.Name = "frbitShowSI";
            this.frbitShowSI.Properties.Caption = "Faktury sprzedaży";
            this.frbitShowSI.Size = new System.Drawing.Size(117, 20);
            this.frbitShowSI.TabIndex = 0;
            // 
            // clEProductBindingSource
            // 
            this.clEProductBindingSource.DataSource = typeof(IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity.ClE_Product);
            // 
            // tabShipments
            // 
            this.tabShipments.Controls.Add(this.groupControl14);
            this.tabShipments.Controls.Add(this.groupControl13);
            this.tabShipments.Controls.Add(this.grpShipments);
            this.tabShipments.Margin = new Padding(0);
            this.tabShipments.Name = "tabShipments";
            this.tabShipments.Padding = new Padding(4);
            this.tabShipments.Size = new System.Drawing.Size(745, 721);
            this.tabShipments.Text = "Integracje";
            // 
            // groupControl14
            // 
            this.groupControl14.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.groupControl14.Controls.Add(this.frinfoWarrantyCardsPlus);
            this.groupControl14.Controls.Add(this.frinfoWarrantyCard);
            this.groupControl14.Controls.Add(this.labelControl35);
            this.groupControl14.Controls.Add(this.frintExtendedFieldQuantityWarrantyCards);
            this.groupControl14.Controls.Add(this.frbitHandleWarriantyCards);
            this.groupControl14.Location = new System.Drawing.Point(4, 136);
            this.groupControl14.Margin = new Padding(0, 3, 0, 3);
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Size = new System.Drawing.Size(737, 90);
            this.groupControl14.TabIndex = 2;
            this.groupControl14.Text = "Karty gwarancyjne";
            // 
            // frinfoWarrantyCardsPlus
            // 
            this.frinfoWarrantyCardsPlus.BackColor = System.Drawing.Color.Transparent;
            this.frinfoWarrantyCardsPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoWarrantyCardsPlus.BackgroundImage")));
            this.frinfoWarrantyCardsPlus.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoWarrantyCardsPlus.InfoText = "Obsługa kart gwarancyjnych wymaga Plusa";
            this.frinfoWarrantyCardsPlus.InfoTitle = "";
            this.frinfoWarrantyCardsPlus.Location = new System.Drawing.Point(174, 32);
            this.frinfoWarrantyCardsPlus.Name = "frinfoWarrantyCardsPlus";
            this.frinfoWarrantyCardsPlus.Size = new System.Drawing.Size(18, 16);
            this.frinfoWarrantyCardsPlus.TabIndex = 40;
            this.frinfoWarrantyCardsPlus.Visible = false;
            // 
            // frinfoWarrantyCard
            // 
            this.frinfoWarrantyCard.BackColor = System.Drawing.Color.Transparent;
            this.frinfoWarrantyCard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoWarrantyCard.BackgroundImage")));
            this.frinfoWarrantyCard.BackgroundImageLayout = ImageLayout.Center;
            this.frinfoWarrantyCard.InfoText = "Opcje zestawów są dostępne tylko po wykupieniu programu inDodatki - Karty gwaran" +
    "cyjne";
            this.frinfoWarrantyCard.InfoTitle = "inDodatki - Karty gwarancyjne";
            this.frinfoWarrantyCard.Location = new System.Drawing.Point(127, 2);
            this.frinfoWarrantyCard.Name = "frinfoWarrantyCard";
            this.frinfoWarrantyCard.Size = new System.Drawing.Size(18, 16);
            this.frinfoWarrantyCard.TabIndex = 39;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(40, 63);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(222, 13);
            this.labelControl35.TabIndex = 3;
            this.labelControl35.Text = "Pole rozszerzone z ilością kart gwarancyjnych:";
            // 
            // frintExtendedFieldQuantityWarrantyCards
            // 
            this.frintExtendedFieldQuantityWarrantyCards.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.Int32;
            this.frintExtendedFieldQuantityWarrantyCards.Location = new System.Drawing.Point(268, 60);
            this.frintExtendedFieldQuantityWarrantyCards.Margin = new Padding(3, 3, 0, 3);
            this.frintExtendedFieldQuantityWarrantyCards.Name = "frintExtendedFieldQuantityWarrantyCards";
            this.frintExtendedFieldQuantityWarrantyCards.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IssueReceiveCompletionLine;
            this.frintExtendedFieldQuantityWarrantyCards.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.frintExtendedFieldQuantityWarrantyCards.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.frintExtendedFieldQuantityWarrantyCards.Properties.DisplayMember = "Name";
            this.frintExtendedFieldQuantityWarrantyCards.Properties.NullText = "Wybierz pole rozszerzone";
            this.frintExtendedFieldQuantityWarrantyCards.Properties.ValueMember = "Id";
            this.frintExtendedFieldQuantityWarrantyCards.Size = new System.Drawing.Size(227, 20);
            this.frintExtendedFieldQuantityWarrantyCards.TabIndex = 4;
            this.frintExtendedFieldQuantityWarrantyCards.ToolTip = "Nazwa pola";
            // 
            // frbitHandleWarriantyCards
            // 
            this.frbitHandleWarriantyCards.Location = new System.Drawing.Point(17, 31);
            this.frbitHandleWarriantyCards.Name = "frbitHandleWarriantyCards";
            this.frbitHandleWarriantyCards.Properties.Caption = "Obsługuj karty gwarancyjne";
            this.frbitHandleWarriantyCards.Size = new System.Drawing.Size(161, 20);
            this.frbitHandleWarriantyCards.TabIndex = 1;
            this.frbitHandleWarriantyCards.EditValueChanged += new System.EventHandler(this.frbitHandleWarriantyCards_EditValueChanged);
            // 
            // groupControl13
            // 
            this.groupControl13.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.groupControl13.Controls.Add(this.frinfoProductModules);
            this.groupControl13.Controls.Add(this.frbitHandleVirtualProductSet);
            this.groupControl13.Location = new System.Drawing.Point(4, 70);
            this.groupControl13.Margin = new Padding(0, 3, 0, 3);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new System.Drawing.Size(737, 60);
            this.groupControl13.TabIndex = 1;
            this.groupControl13.Text = "Zestawy produktu";
            // 
            // frinfoProductModules
            // 
            this.frinfoProductModules.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.frinfoProductModules.BackColor = System.Drawing.Color.Transparent;
            this.frinfoProductModules.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoProductModules.BackgroundImage")));
        }
    }
}
