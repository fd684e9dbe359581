/*
 * Sets layout, captions, lookup columns and change handlers for the form's parameter and
 * extended-field controls.
 */
using elmeTia.Controls.Administration.View;
using elmeTia.Dictionary.ExtendedOwnField.Utilities;
using IssueManagement.Interface;
using System;


namespace IssueManagement.Administration.View
{
	public partial class Frm_Administration : Frm_BaseAdministration, I_OwnField
	{
		/// <summary>
		/// Only configures existing control fields, so each must already be constructed before this
		/// runs.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Administration));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintExtendedFieldZK.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Usun", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.frintExtendedFieldZK.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintExtendedFieldZK.Properties.DisplayMember = "Name";
			this.frintExtendedFieldZK.Properties.NullText = "Wybierz pole rozszerzone";
			this.frintExtendedFieldZK.Properties.ValueMember = "Id";
			this.frintExtendedFieldZK.Size = new System.Drawing.Size(143, 20);
			this.frintExtendedFieldZK.TabIndex = 17;
			this.frintExtendedFieldZK.ToolTip = "Nazwa pola";
			// 
			// lblCompletingPerson
			// 
			this.lblCompletingPerson.Location = new System.Drawing.Point(17, 123);
			this.lblCompletingPerson.Name = "lblCompletingPerson";
			this.lblCompletingPerson.Size = new System.Drawing.Size(119, 13);
			this.lblCompletingPerson.TabIndex = 16;
			this.lblCompletingPerson.Text = "Osoba kompletująca ZK: ";
			// 
			// frintExtendFieldDateWZ
			// 
			this.frintExtendFieldDateWZ.FieldType = E_ExtendedOwnFieldType.Date;
			this.frintExtendFieldDateWZ.Location = new System.Drawing.Point(502, 90);
			this.frintExtendFieldDateWZ.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
			this.frintExtendFieldDateWZ.Name = "frintExtendFieldDateWZ";
			this.frintExtendFieldDateWZ.ObjectType = E_ExtendedOwnFieldObjectType.ExternalIssue;
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintExtendFieldDateWZ.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Usun", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.frintExtendFieldDateWZ.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintExtendFieldDateWZ.Properties.DisplayMember = "Name";
			this.frintExtendFieldDateWZ.Properties.NullText = "Wybierz pole rozszerzone";
			this.frintExtendFieldDateWZ.Properties.ValueMember = "Id";
			this.frintExtendFieldDateWZ.Size = new System.Drawing.Size(143, 20);
			this.frintExtendFieldDateWZ.TabIndex = 7;
			this.frintExtendFieldDateWZ.ToolTip = "Nazwa pola";
			// 
			// frintExtendFieldDateFS
			// 
			this.frintExtendFieldDateFS.FieldType = E_ExtendedOwnFieldType.Date;
			this.frintExtendFieldDateFS.Location = new System.Drawing.Point(502, 30);
			this.frintExtendFieldDateFS.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
			this.frintExtendFieldDateFS.Name = "frintExtendFieldDateFS";
			this.frintExtendFieldDateFS.ObjectType = E_ExtendedOwnFieldObjectType.SalesInvoice;
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintExtendFieldDateFS.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Usun", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.frintExtendFieldDateFS.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintExtendFieldDateFS.Properties.DisplayMember = "Name";
			this.frintExtendFieldDateFS.Properties.NullText = "Wybierz pole rozszerzone";
			this.frintExtendFieldDateFS.Properties.ValueMember = "Id";
			this.frintExtendFieldDateFS.Size = new System.Drawing.Size(143, 20);
			this.frintExtendFieldDateFS.TabIndex = 5;
			this.frintExtendFieldDateFS.ToolTip = "Nazwa pola";
			// 
			// frintExtendedFieldWZ
			// 
			this.frintExtendedFieldWZ.FieldType = E_ExtendedOwnFieldType.String;
			this.frintExtendedFieldWZ.Location = new System.Drawing.Point(149, 90);
			this.frintExtendedFieldWZ.Name = "frintExtendedFieldWZ";
			this.frintExtendedFieldWZ.ObjectType = E_ExtendedOwnFieldObjectType.ExternalIssue;
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintExtendedFieldWZ.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Usun", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.frintExtendedFieldWZ.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintExtendedFieldWZ.Properties.DisplayMember = "Name";
			this.frintExtendedFieldWZ.Properties.NullText = "Wybierz pole rozszerzone";
			this.frintExtendedFieldWZ.Properties.ValueMember = "Id";
			this.frintExtendedFieldWZ.Size = new System.Drawing.Size(143, 20);
			this.frintExtendedFieldWZ.TabIndex = 3;
			this.frintExtendedFieldWZ.ToolTip = "Nazwa pola";
			// 
			// frintExtendedFieldFS
			// 
			this.frintExtendedFieldFS.FieldType = E_ExtendedOwnFieldType.String;
			this.frintExtendedFieldFS.Location = new System.Drawing.Point(149, 30);
			this.frintExtendedFieldFS.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.frintExtendedFieldFS.Name = "frintExtendedFieldFS";
			this.frintExtendedFieldFS.ObjectType = E_ExtendedOwnFieldObjectType.SalesInvoice;
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintExtendedFieldFS.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Usun", -1, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.frintExtendedFieldFS.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintExtendedFieldFS.Properties.DisplayMember = "Name";
			this.frintExtendedFieldFS.Properties.NullText = "Wybierz pole rozszerzone";
			this.frintExtendedFieldFS.Properties.ValueMember = "Id";
			this.frintExtendedFieldFS.Size = new System.Drawing.Size(143, 20);
			this.frintExtendedFieldFS.TabIndex = 1;
			this.frintExtendedFieldFS.ToolTip = "Nazwa pola";
			// 
			// lblExtendFieldDataWZ
			// 
			this.lblExtendFieldDataWZ.Location = new System.Drawing.Point(383, 93);
			this.lblExtendFieldDataWZ.Name = "lblExtendFieldDataWZ";
			this.lblExtendFieldDataWZ.Size = new System.Drawing.Size(107, 13);
			this.lblExtendFieldDataWZ.TabIndex = 6;
			this.lblExtendFieldDataWZ.Text = "Data zakończenia WZ:";
			// 
			// lblExtendFieldDataFS
			// 
			this.lblExtendFieldDataFS.Location = new System.Drawing.Point(383, 33);
			this.lblExtendFieldDataFS.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
			this.lblExtendFieldDataFS.Name = "lblExtendFieldDataFS";
			this.lblExtendFieldDataFS.Size = new System.Drawing.Size(103, 13);
			this.lblExtendFieldDataFS.TabIndex = 4;
			this.lblExtendFieldDataFS.Text = "Data zakończenia FS:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(17, 93);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(120, 13);
			this.labelControl3.TabIndex = 2;
			this.labelControl3.Text = "Osoba kompletująca WZ:";
			// 
			// lblPoleWlasne
			// 
			this.lblPoleWlasne.Location = new System.Drawing.Point(17, 33);
			this.lblPoleWlasne.Name = "lblPoleWlasne";
			this.lblPoleWlasne.Size = new System.Drawing.Size(116, 13);
			this.lblPoleWlasne.TabIndex = 0;
			this.lblPoleWlasne.Text = "Osoba kompletująca FS:";
			// 
			// grpTowarEdytowanyPokaz
			// 
			this.grpTowarEdytowanyPokaz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpTowarEdytowanyPokaz.Controls.Add(this.frbitSetAsProduct);
			this.grpTowarEdytowanyPokaz.Location = new System.Drawing.Point(4, 4);
			this.grpTowarEdytowanyPokaz.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.grpTowarEdytowanyPokaz.Name = "grpTowarEdytowanyPokaz";
			this.grpTowarEdytowanyPokaz.Size = new System.Drawing.Size(737, 90);
			this.grpTowarEdytowanyPokaz.TabIndex = 0;
			this.grpTowarEdytowanyPokaz.Text = "Komplet";
			// 
			// frbitSetAsProduct
			// 
			this.frbitSetAsProduct.EditValue = true;
			this.frbitSetAsProduct.Location = new System.Drawing.Point(20, 23);
			this.frbitSetAsProduct.Name = "frbitSetAsProduct";
			this.frbitSetAsProduct.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.frbitSetAsProduct.Properties.Appearance.Options.UseBackColor = true;
			this.frbitSetAsProduct.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.frbitSetAsProduct.Properties.Columns = 1;
			this.frbitSetAsProduct.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Traktuj jako towar"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Rozbij na składniki")});
			this.frbitSetAsProduct.Size = new System.Drawing.Size(120, 64);
			this.frbitSetAsProduct.TabIndex = 0;
			// 
			// grpDodanyTowarPokaz
			// 
			this.grpDodanyTowarPokaz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_Info4);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitDontShowMessageAfterCompletation);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitSkipReservationsIfProductsLack);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_InfoGroupSameProduct);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_Info7);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_InfoIcon9);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_InfoIcon12);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_InfoIcon35);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_Info3);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_InfoIcon10);
			this.grpDodanyTowarPokaz.Controls.Add(this.cl_Info2);
			this.grpDodanyTowarPokaz.Controls.Add(this.frinfoWarehouseMovement);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitAllowCompletionInRealNumbers);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitShowLineDescriptionDuringCompletion);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitUseCollector);
			this.grpDodanyTowarPokaz.Controls.Add(this.frintProductIgnoreAttribute);
			this.grpDodanyTowarPokaz.Controls.Add(this.labelControl36);
			this.grpDodanyTowarPokaz.Controls.Add(this.frtxtSufix);
			this.grpDodanyTowarPokaz.Controls.Add(this.frtxtPrefix);
			this.grpDodanyTowarPokaz.Controls.Add(this.labelControl13);
			this.grpDodanyTowarPokaz.Controls.Add(this.labelControl12);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitAutocompletationMode);
			this.grpDodanyTowarPokaz.Controls.Add(this.labelControl11);
			this.grpDodanyTowarPokaz.Controls.Add(this.frintShowOptionImage);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitChoosenProduct);
			this.grpDodanyTowarPokaz.Controls.Add(this.labelControl10);
			this.grpDodanyTowarPokaz.Controls.Add(this.frintImageType);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitNextProductFashion);
			this.grpDodanyTowarPokaz.Controls.Add(this.frintProductAttribute);
			this.grpDodanyTowarPokaz.Controls.Add(this.labelControl8);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitCheckScanningOrder);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitMultiScanning);
			this.grpDodanyTowarPokaz.Controls.Add(this.lblShowDocuments2);
			this.grpDodanyTowarPokaz.Controls.Add(this.lblShowDocuments);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitGroupSameProduct);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitBlock);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitBuffer);
			this.grpDodanyTowarPokaz.Controls.Add(this.frbitStorageEffect);
			this.grpDodanyTowarPokaz.Controls.Add(this.frtxtDaysFrward);
			this.grpDodanyTowarPokaz.Location = new System.Drawing.Point(4, 100);
			this.grpDodanyTowarPokaz.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.grpDodanyTowarPokaz.Name = "grpDodanyTowarPokaz";
			this.grpDodanyTowarPokaz.Size = new System.Drawing.Size(737, 360);
			this.grpDodanyTowarPokaz.TabIndex = 1;
			this.grpDodanyTowarPokaz.Text = "Parametry";
			// 
			// cl_Info4
			// 
			this.cl_Info4.BackColor = System.Drawing.Color.Transparent;
			this.cl_Info4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_Info4.BackgroundImage")));
			this.cl_Info4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_Info4.InfoText = "W przypadku włączenia tego parametru, po zakończeniu kompletacji komunikat wyświetlać się będzie tylko gdy wystąpią błędy lub ostrzeżenia.\r\n";
			this.cl_Info4.InfoTitle = "";
			this.cl_Info4.Location = new System.Drawing.Point(693, 269);
			this.cl_Info4.Name = "cl_Info4";
			this.cl_Info4.Size = new System.Drawing.Size(18, 16);
			this.cl_Info4.TabIndex = 46;
			// 
			// frbitDontShowMessageAfterCompletation
			// 
			this.frbitDontShowMessageAfterCompletation.Location = new System.Drawing.Point(379, 269);
			this.frbitDontShowMessageAfterCompletation.Name = "frbitDontShowMessageAfterCompletation";
			this.frbitDontShowMessageAfterCompletation.Properties.Caption = "Po zakończeniu kompletacji pokazuj tylko błędy i ostrzeżenia";
			this.frbitDontShowMessageAfterCompletation.Size = new System.Drawing.Size(342, 20);
			this.frbitDontShowMessageAfterCompletation.TabIndex = 45;
			// 
			// frbitSkipReservationsIfProductsLack
			// 
			this.frbitSkipReservationsIfProductsLack.Location = new System.Drawing.Point(17, 60);
			this.frbitSkipReservationsIfProductsLack.Name = "frbitSkipReservationsIfProductsLack";
			this.frbitSkipReservationsIfProductsLack.Properties.Caption = "Pomijaj rezerwacje, jeśli wystąpią braki na dokumencie końcowym";
			this.frbitSkipReservationsIfProductsLack.Size = new System.Drawing.Size(343, 20);
			this.frbitSkipReservationsIfProductsLack.TabIndex = 44;
			// 
			// cl_InfoGroupSameProduct
			// 
			this.cl_InfoGroupSameProduct.BackColor = System.Drawing.Color.Transparent;
			this.cl_InfoGroupSameProduct.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_InfoGroupSameProduct.BackgroundImage")));
			this.cl_InfoGroupSameProduct.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_InfoGroupSameProduct.InfoText = "Grupowanie odbywa się po towarze i jednostce miary";
			this.cl_InfoGroupSameProduct.InfoTitle = "Grupowanie towarów";
			this.cl_InfoGroupSameProduct.Location = new System.Drawing.Point(599, 91);
			this.cl_InfoGroupSameProduct.Name = "cl_InfoGroupSameProduct";
			this.cl_InfoGroupSameProduct.Size = new System.Drawing.Size(18, 16);
			this.cl_InfoGroupSameProduct.TabIndex = 43;
			// 
			// cl_Info7
			// 
			this.cl_Info7.BackColor = System.Drawing.Color.Transparent;
			this.cl_Info7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_Info7.BackgroundImage")));
			this.cl_Info7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_Info7.InfoText = "Określa sufiks skanera, który występuje po kodzie właściwym zeskanowanego produktu" +
				".";
			this.cl_Info7.InfoTitle = "Sufiks skanowania";
			this.cl_Info7.Location = new System.Drawing.Point(542, 181);
			this.cl_Info7.Name = "cl_Info7";
			this.cl_Info7.Size = new System.Drawing.Size(18, 16);
			this.cl_Info7.TabIndex = 42;
			// 
			// cl_InfoIcon9
			// 
			this.cl_InfoIcon9.BackColor = System.Drawing.Color.Transparent;
			this.cl_InfoIcon9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_InfoIcon9.BackgroundImage")));
			this.cl_InfoIcon9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_InfoIcon9.InfoText = "Określa czy ma być możliwość zeskanowania wszystkich niezeskanowanych jednostek danego produktu poprzez podwójne kliknięcie go na liście produktów.";
			this.cl_InfoIcon9.InfoTitle = "Skanowanie wielu towarów jednocześnie";
			this.cl_InfoIcon9.Location = new System.Drawing.Point(602, 61);
			this.cl_InfoIcon9.Name = "cl_InfoIcon9";
			this.cl_InfoIcon9.Size = new System.Drawing.Size(18, 16);
			this.cl_InfoIcon9.TabIndex = 41;
			// 
			// cl_InfoIcon12
			// 
			this.cl_InfoIcon12.BackColor = System.Drawing.Color.Transparent;
			this.cl_InfoIcon12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_InfoIcon12.BackgroundImage")));
			this.cl_InfoIcon12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_InfoIcon12.InfoText = "Zdjęcia z fashion są dostępne tylko po wykupieniu programu Fashion.";
			this.cl_InfoIcon12.InfoTitle = "inDodatki - Fashion";
			this.cl_InfoIcon12.Location = new System.Drawing.Point(122, 303);
			this.cl_InfoIcon12.Name = "cl_InfoIcon12";
			this.cl_InfoIcon12.Size = new System.Drawing.Size(18, 16);
			this.cl_InfoIcon12.TabIndex = 40;
			// 
			// cl_InfoIcon35
			// 
			this.cl_InfoIcon35.BackColor = System.Drawing.Color.Transparent;
			this.cl_InfoIcon35.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_InfoIcon35.BackgroundImage")));
			this.cl_InfoIcon35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_InfoIcon35.InfoText = "Towary posiadające wybraną cechę będą ignorowane.";
			this.cl_InfoIcon35.InfoTitle = "Cecha towarów ignorowanych";
			this.cl_InfoIcon35.Location = new System.Drawing.Point(342, 210);
			this.cl_InfoIcon35.Name = "cl_InfoIcon35";
			this.cl_InfoIcon35.Size = new System.Drawing.Size(18, 16);
			this.cl_InfoIcon35.TabIndex = 39;
			// 
			// cl_Info3
			// 
			this.cl_Info3.BackColor = System.Drawing.Color.Transparent;
			this.cl_Info3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_Info3.BackgroundImage")));
			this.cl_Info3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_Info3.InfoText = "Określa cechę, dla jakich towarów konieczne będzie wprowadzenie ilości skanowanej" +
				".";
			this.cl_Info3.InfoTitle = "Cecha towarów wielosztukowych";
			this.cl_Info3.Location = new System.Drawing.Point(342, 182);
			this.cl_Info3.Name = "cl_Info3";
			this.cl_Info3.Size = new System.Drawing.Size(18, 16);
			this.cl_Info3.TabIndex = 38;
			// 
			// cl_InfoIcon10
			// 
			this.cl_InfoIcon10.BackColor = System.Drawing.Color.Transparent;
			this.cl_InfoIcon10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_InfoIcon10.BackgroundImage")));
			this.cl_InfoIcon10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_InfoIcon10.InfoText = "Określa prefiks skanera, który występuje przed kodem właściwym zeskanowanego prod" +
				"uktu.";
			this.cl_InfoIcon10.InfoTitle = "Prefiks skanowania";
			this.cl_InfoIcon10.Location = new System.Drawing.Point(541, 151);
			this.cl_InfoIcon10.Name = "cl_InfoIcon10";
			this.cl_InfoIcon10.Size = new System.Drawing.Size(18, 16);
			this.cl_InfoIcon10.TabIndex = 37;
			// 
			// cl_Info2
			// 
			this.cl_Info2.BackColor = System.Drawing.Color.Transparent;
			this.cl_Info2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cl_Info2.BackgroundImage")));
			this.cl_Info2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.cl_Info2.InfoText = "Określa czy wymagane będzie zachowanie kolejności skanowania.";
			this.cl_Info2.InfoTitle = "Kolejność skanowania";
			this.cl_Info2.Location = new System.Drawing.Point(193, 151);
			this.cl_Info2.Name = "cl_Info2";
			this.cl_Info2.Size = new System.Drawing.Size(18, 16);
			this.cl_Info2.TabIndex = 36;
			// 
			// frinfoWarehouseMovement
			// 
			this.frinfoWarehouseMovement.BackColor = System.Drawing.Color.Transparent;
			this.frinfoWarehouseMovement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoWarehouseMovement.BackgroundImage")));
			this.frinfoWarehouseMovement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.frinfoWarehouseMovement.InfoText = "Określa czy po zakończeniu kompletacji wywołać skutek magazynowy na kompletowanym" +
				" dokumencie, jeśli skutek magazynowy nie został wywołany przed kompletacją";
			this.frinfoWarehouseMovement.InfoTitle = "Skutek magazynowy";
			this.frinfoWarehouseMovement.Location = new System.Drawing.Point(181, 31);
			this.frinfoWarehouseMovement.Name = "frinfoWarehouseMovement";
			this.frinfoWarehouseMovement.Size = new System.Drawing.Size(18, 16);
			this.frinfoWarehouseMovement.TabIndex = 35;
			// 
			// frbitAllowCompletionInRealNumbers
			// 
			this.frbitAllowCompletionInRealNumbers.Location = new System.Drawing.Point(379, 240);
			this.frbitAllowCompletionInRealNumbers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.frbitAllowCompletionInRealNumbers.Name = "frbitAllowCompletionInRealNumbers";
			this.frbitAllowCompletionInRealNumbers.Properties.Caption = "Umożliwiaj kompletację w liczbach po przecinku";
			this.frbitAllowCompletionInRealNumbers.Size = new System.Drawing.Size(310, 20);
			this.frbitAllowCompletionInRealNumbers.TabIndex = 34;
			this.frbitAllowCompletionInRealNumbers.CheckedChanged += new System.EventHandler(this.frbitAllowCompletionInRealNumbers_CheckedChanged);
			// 
			// frbitShowLineDescriptionDuringCompletion
			// 
			this.frbitShowLineDescriptionDuringCompletion.Location = new System.Drawing.Point(379, 210);
			this.frbitShowLineDescriptionDuringCompletion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.frbitShowLineDescriptionDuringCompletion.Name = "frbitShowLineDescriptionDuringCompletion";
			this.frbitShowLineDescriptionDuringCompletion.Properties.Caption = "Pokazuj opis pozycji podczas kompletacji";
			this.frbitShowLineDescriptionDuringCompletion.Size = new System.Drawing.Size(271, 20);
			this.frbitShowLineDescriptionDuringCompletion.TabIndex = 33;
			// 
			// frbitUseCollector
			// 
			this.frbitUseCollector.Location = new System.Drawing.Point(379, 120);
			this.frbitUseCollector.Name = "frbitUseCollector";
			this.frbitUseCollector.Properties.Caption = "Obsługa kolektorów";
			this.frbitUseCollector.Size = new System.Drawing.Size(132, 20);
			this.frbitUseCollector.TabIndex = 32;
			this.frbitUseCollector.CheckedChanged += new System.EventHandler(this.frbitUseCollector_CheckedChanged);
			// 
			// frintProductIgnoreAttribute
			// 
			this.frintProductIgnoreAttribute.Location = new System.Drawing.Point(187, 210);
			this.frintProductIgnoreAttribute.Name = "frintProductIgnoreAttribute";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintProductIgnoreAttribute.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Usun", -1, true, true, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.frintProductIgnoreAttribute.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintProductIgnoreAttribute.Properties.DisplayMember = "Name";
			this.frintProductIgnoreAttribute.Properties.NullText = "Wybierz cechę";
			this.frintProductIgnoreAttribute.Properties.ValueMember = "Id";
			this.frintProductIgnoreAttribute.Size = new System.Drawing.Size(148, 20);
			this.frintProductIgnoreAttribute.TabIndex = 13;
			this.frintProductIgnoreAttribute.ToolTip = "Nazwa";
			// 
			// labelControl36
			// 
			this.labelControl36.Location = new System.Drawing.Point(20, 213);
			this.labelControl36.Name = "labelControl36";
			this.labelControl36.Size = new System.Drawing.Size(149, 13);
			this.labelControl36.TabIndex = 12;
			this.labelControl36.Text = "Cecha towarów ignorowanych:";
			// 
			// frtxtSufix
			// 
			this.frtxtSufix.Location = new System.Drawing.Point(418, 180);
			this.frtxtSufix.Name = "frtxtSufix";
			this.frtxtSufix.Size = new System.Drawing.Size(118, 20);
			this.frtxtSufix.TabIndex = 29;
			// 
			// frtxtPrefix
			// 
			this.frtxtPrefix.Location = new System.Drawing.Point(418, 150);
			this.frtxtPrefix.Name = "frtxtPrefix";
			this.frtxtPrefix.Size = new System.Drawing.Size(118, 20);
			this.frtxtPrefix.TabIndex = 7;
			// 
			// labelControl13
			// 
			this.labelControl13.Location = new System.Drawing.Point(380, 183);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(32, 13);
			this.labelControl13.TabIndex = 28;
			this.labelControl13.Text = "Sufiks:";
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(379, 153);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(36, 13);
			this.labelControl12.TabIndex = 6;
			this.labelControl12.Text = "Prefiks:";
			// 
			// frbitAutocompletationMode
			// 
			this.frbitAutocompletationMode.Location = new System.Drawing.Point(379, 297);
			this.frbitAutocompletationMode.Name = "frbitAutocompletationMode";
			this.frbitAutocompletationMode.Properties.Caption = "Autokompletacja zeskanowanych dokumentów";
			this.frbitAutocompletationMode.Size = new System.Drawing.Size(256, 20);
			this.frbitAutocompletationMode.TabIndex = 31;
			this.frbitAutocompletationMode.Visible = false;
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(20, 243);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(75, 13);
			this.labelControl11.TabIndex = 15;
			this.labelControl11.Text = "Zdjęcie towaru:";
			// 
			// frintShowOptionImage
			// 
			this.frintShowOptionImage.Location = new System.Drawing.Point(187, 240);
			this.frintShowOptionImage.Name = "frintShowOptionImage";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintShowOptionImage.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.frintShowOptionImage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Akcja", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
			this.frintShowOptionImage.Properties.DataSource = this.bsShowImageOption;
			this.frintShowOptionImage.Properties.DisplayMember = "Value";
			this.frintShowOptionImage.Properties.NullText = "Nie wyświetlaj";
			this.frintShowOptionImage.Properties.ValueMember = "Key";
			this.frintShowOptionImage.Size = new System.Drawing.Size(149, 20);
			this.frintShowOptionImage.TabIndex = 16;
			// 
			// frbitChoosenProduct
			// 
			this.frbitChoosenProduct.Location = new System.Drawing.Point(17, 273);
			this.frbitChoosenProduct.Name = "frbitChoosenProduct";
			this.frbitChoosenProduct.Properties.Caption = "Zdjęcie zaznaczonego produktu";
			this.frbitChoosenProduct.Size = new System.Drawing.Size(176, 20);
			this.frbitChoosenProduct.TabIndex = 17;
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(20, 333);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(58, 13);
			this.labelControl10.TabIndex = 20;
			this.labelControl10.Text = "Typ zdjęcia:";
			// 
			// frintImageType
			// 
			this.frintImageType.Location = new System.Drawing.Point(84, 330);
			this.frintImageType.Name = "frintImageType";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintImageType.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.frintImageType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol", 44, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintImageType.Properties.DataSource = this.clEValueBindingSource;
			this.frintImageType.Properties.DisplayMember = "Name";
			this.frintImageType.Properties.NullText = "Wybierz typ zdjęcia";
			this.frintImageType.Properties.ValueMember = "Id";
			this.frintImageType.Size = new System.Drawing.Size(165, 20);
			this.frintImageType.TabIndex = 21;
			// 
			// clEValueBindingSource
			// 
			this.clEValueBindingSource.DataSource = typeof(elmeTia.Dictionary.Dictionary.Entity.ClE_Value);
			// 
			// frbitNextProductFashion
			// 
			this.frbitNextProductFashion.Enabled = false;
			this.frbitNextProductFashion.Location = new System.Drawing.Point(17, 303);
			this.frbitNextProductFashion.Name = "frbitNextProductFashion";
			this.frbitNextProductFashion.Properties.Caption = "Zdjęcia z Fashion";
			this.frbitNextProductFashion.Size = new System.Drawing.Size(109, 20);
			this.frbitNextProductFashion.TabIndex = 18;
			this.frbitNextProductFashion.CheckedChanged += new System.EventHandler(this.frbitNextProductFashion_CheckedChanged);
			// 
			// frintProductAttribute
			// 
			this.frintProductAttribute.Location = new System.Drawing.Point(187, 180);
			this.frintProductAttribute.Name = "frintProductAttribute";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frintProductAttribute.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Usun", -1, true, true, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.frintProductAttribute.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.frintProductAttribute.Properties.DisplayMember = "Name";
			this.frintProductAttribute.Properties.NullText = "Wybierz cechę";
			this.frintProductAttribute.Properties.ValueMember = "Id";
			this.frintProductAttribute.Size = new System.Drawing.Size(149, 20);
			this.frintProductAttribute.TabIndex = 10;
			this.frintProductAttribute.ToolTip = "Nazwa";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(20, 183);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(162, 13);
			this.labelControl8.TabIndex = 9;
			this.labelControl8.Text = "Cecha towarów wielosztukowych:";
			// 
			// frbitCheckScanningOrder
			// 
			this.frbitCheckScanningOrder.Location = new System.Drawing.Point(17, 150);
			this.frbitCheckScanningOrder.Name = "frbitCheckScanningOrder";
			this.frbitCheckScanningOrder.Properties.Caption = "Zachowaj kolejność skanowania";
			this.frbitCheckScanningOrder.Size = new System.Drawing.Size(185, 20);
			this.frbitCheckScanningOrder.TabIndex = 4;
			this.frbitCheckScanningOrder.CheckedChanged += new System.EventHandler(this.frbitCheckScanningOrder_CheckedChanged);
			// 
			// frbitMultiScanning
			// 
			this.frbitMultiScanning.Location = new System.Drawing.Point(379, 60);
			this.frbitMultiScanning.Name = "frbitMultiScanning";
			this.frbitMultiScanning.Properties.Caption = "Pozwól na ręczne zatwierdzanie produktu";
			this.frbitMultiScanning.Size = new System.Drawing.Size(227, 20);
			this.frbitMultiScanning.TabIndex = 25;
			this.frbitMultiScanning.CheckedChanged += new System.EventHandler(this.frbitShowNextProductPicture_CheckedChanged);
			// 
			// lblShowDocuments2
			// 
			this.lblShowDocuments2.Location = new System.Drawing.Point(601, 33);
			this.lblShowDocuments2.Name = "lblShowDocuments2";
			this.lblShowDocuments2.Size = new System.Drawing.Size(14, 13);
			this.lblShowDocuments2.TabIndex = 24;
			this.lblShowDocuments2.Text = "dni";
			// 
			// lblShowDocuments
			// 
			this.lblShowDocuments.Location = new System.Drawing.Point(383, 33);
			this.lblShowDocuments.Name = "lblShowDocuments";
			this.lblShowDocuments.Size = new System.Drawing.Size(153, 13);
			this.lblShowDocuments.TabIndex = 22;
			this.lblShowDocuments.Text = "Wyświetlaj dokumenty wstecz o";
			// 
			// frbitGroupSameProduct
			// 
			this.frbitGroupSameProduct.Location = new System.Drawing.Point(379, 90);
			this.frbitGroupSameProduct.Name = "frbitGroupSameProduct";
			this.frbitGroupSameProduct.Properties.Caption = "Grupuj te same towary na liście towarów";
			this.frbitGroupSameProduct.Size = new System.Drawing.Size(232, 20);
			this.frbitGroupSameProduct.TabIndex = 27;
			// 
			// frbitBlock
			// 
			this.frbitBlock.Location = new System.Drawing.Point(17, 120);
			this.frbitBlock.Name = "frbitBlock";
			this.frbitBlock.Properties.Caption = "Zablokuj możliwość przekroczenia ilości zeskanowanej towaru";
			this.frbitBlock.Size = new System.Drawing.Size(318, 20);
			this.frbitBlock.TabIndex = 3;
			// 
			// frbitBuffer
			// 
			this.frbitBuffer.Location = new System.Drawing.Point(17, 90);
			this.frbitBuffer.Name = "frbitBuffer";
			this.frbitBuffer.Properties.Caption = "Automatycznie zapisuj postęp kompletacji";
			this.frbitBuffer.Size = new System.Drawing.Size(228, 20);
			this.frbitBuffer.TabIndex = 2;
			// 
			// frbitStorageEffect
			// 
			this.frbitStorageEffect.Location = new System.Drawing.Point(17, 30);
			this.frbitStorageEffect.Name = "frbitStorageEffect";
			this.frbitStorageEffect.Properties.Caption = "Wywołaj skutek magazynowy";
			this.frbitStorageEffect.Size = new System.Drawing.Size(318, 20);
			this.frbitStorageEffect.TabIndex = 0;
			// 
			// frtxtDaysFrward
			// 
			this.frtxtDaysFrward.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.frtxtDaysFrward.Location = new System.Drawing.Point(542, 30);
			this.frtxtDaysFrward.Name = "frtxtDaysFrward";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.frtxtDaysFrward.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.frtxtDaysFrward.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.frtxtDaysFrward.Properties.Mask.EditMask = "n0";
			this.frtxtDaysFrward.Properties.MaxValue = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.frtxtDaysFrward.Properties.NullText = "0";
			this.frtxtDaysFrward.Size = new System.Drawing.Size(49, 20);
			this.frtxtDaysFrward.TabIndex = 23;
			// 
			// tabAddionalCodes
			// 
			this.tabAddionalCodes.Controls.Add(this.groupControl2);
			this.tabAddionalCodes.Margin = new System.Windows.Forms.Padding(0);
			this.tabAddionalCodes.Name = "tabAddionalCodes";
			this.tabAddionalCodes.Padding = new System.Windows.Forms.Padding(4);
			this.tabAddionalCodes.Size = new System.Drawing.Size(745, 721);
			this.tabAddionalCodes.Text = "Dodatkowe kody";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.grcOwnField);
			this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl2.Location = new System.Drawing.Point(4, 4);
		}
	}
}
