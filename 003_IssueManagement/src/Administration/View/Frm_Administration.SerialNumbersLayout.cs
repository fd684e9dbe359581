/*
 * Sets up the settings form's order-flag pickers and serial-number tab, then ends initialization
 * and resumes layout across the form's controls.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IssueManagement.Interface;
using elmeTia.Controls.Administration.View;
using DevExpress.XtraEditors;

#endregion

namespace IssueManagement.Administration.View
{
    public partial class Frm_Administration : Frm_BaseAdministration, I_OwnField
    {

        #region .NET generated code

        /// <summary>
        /// Calls EndInit and ResumeLayout on the form's controls so their pending settings take
        /// effect.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Administration));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions106 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject225 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject226 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject227 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject228 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions107 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject229 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject230 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject231 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject232 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions108 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject233 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject234 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject235 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject236 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions109 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject237 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject238 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject239 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject240 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions110 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject241 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject242 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject243 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject244 = new DevExpress.Utils.SerializableAppearanceObject();
            ((System.Windows.Forms.Control)frintSODoneFlag).Name = "frintSODoneFlag";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)frintSODoneFlag).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(2)), "Usun", -1, true, true, false, editorButtonImageOptions106, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject225, serializableAppearanceObject226, serializableAppearanceObject227, serializableAppearanceObject228, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)
            });
            ((DevExpress.XtraEditors.LookUpEdit)frintSODoneFlag).Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSODoneFlag).Properties).DisplayMember = "Title";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)frintSODoneFlag).Properties).NullText = "Wybierz flagę";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSODoneFlag).Properties).ValueMember = "Id";
            ((System.Windows.Forms.Control)frintSODoneFlag).Size = new System.Drawing.Size(162, 20);
            ((System.Windows.Forms.Control)frintSODoneFlag).TabIndex = 10;
            ((DevExpress.XtraEditors.BaseControl)frintSODoneFlag).ToolTip = "Nazwa";
            frintSORejectedFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.Order;
            ((System.Windows.Forms.Control)frintSORejectedFlag).Location = new System.Drawing.Point(100, 90);
            ((System.Windows.Forms.Control)frintSORejectedFlag).Name = "frintSORejectedFlag";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)frintSORejectedFlag).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(2)), "Usun", -1, true, true, false, editorButtonImageOptions107, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject229, serializableAppearanceObject230, serializableAppearanceObject231, serializableAppearanceObject232, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)
            });
            ((DevExpress.XtraEditors.LookUpEdit)frintSORejectedFlag).Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSORejectedFlag).Properties).DisplayMember = "Title";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)frintSORejectedFlag).Properties).NullText = "Wybierz flagę";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSORejectedFlag).Properties).ValueMember = "Id";
            ((System.Windows.Forms.Control)frintSORejectedFlag).Size = new System.Drawing.Size(162, 20);
            ((System.Windows.Forms.Control)frintSORejectedFlag).TabIndex = 7;
            ((DevExpress.XtraEditors.BaseControl)frintSORejectedFlag).ToolTip = "Nazwa";
            frintSOToCompletionFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.Order;
            ((System.Windows.Forms.Control)frintSOToCompletionFlag).Location = new System.Drawing.Point(100, 30);
            ((System.Windows.Forms.Control)frintSOToCompletionFlag).Name = "frintSOToCompletionFlag";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)frintSOToCompletionFlag).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(2)), "Usun", -1, true, true, false, editorButtonImageOptions108, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject233, serializableAppearanceObject234, serializableAppearanceObject235, serializableAppearanceObject236, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)
            });
            ((DevExpress.XtraEditors.LookUpEdit)frintSOToCompletionFlag).Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSOToCompletionFlag).Properties).DisplayMember = "Title";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)frintSOToCompletionFlag).Properties).NullText = "Wybierz flagę";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSOToCompletionFlag).Properties).ValueMember = "Id";
            ((System.Windows.Forms.Control)frintSOToCompletionFlag).Size = new System.Drawing.Size(162, 20);
            ((System.Windows.Forms.Control)frintSOToCompletionFlag).TabIndex = 1;
            ((DevExpress.XtraEditors.BaseControl)frintSOToCompletionFlag).ToolTip = "Nazwa";
            frintSOCompletingFlag.FlagGroup = elmeTia.Dictionary.Flags.Utilities.E_FlagGroups.Order;
            ((System.Windows.Forms.Control)frintSOCompletingFlag).Location = new System.Drawing.Point(100, 60);
            ((System.Windows.Forms.Control)frintSOCompletingFlag).Name = "frintSOCompletingFlag";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)frintSOCompletingFlag).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(2)), "Usun", -1, true, true, false, editorButtonImageOptions109, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject237, serializableAppearanceObject238, serializableAppearanceObject239, serializableAppearanceObject240, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)
            });
            ((DevExpress.XtraEditors.LookUpEdit)frintSOCompletingFlag).Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSOCompletingFlag).Properties).DisplayMember = "Title";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)frintSOCompletingFlag).Properties).NullText = "Wybierz flagę";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSOCompletingFlag).Properties).ValueMember = "Id";
            ((System.Windows.Forms.Control)frintSOCompletingFlag).Size = new System.Drawing.Size(162, 20);
            ((System.Windows.Forms.Control)frintSOCompletingFlag).TabIndex = 4;
            ((DevExpress.XtraEditors.BaseControl)frintSOCompletingFlag).ToolTip = "Nazwa";
            ((System.Windows.Forms.Control)labelControl7).Location = new System.Drawing.Point(20, 33);
            ((System.Windows.Forms.Control)labelControl7).Name = "labelControl7";
            ((System.Windows.Forms.Control)labelControl7).Size = new System.Drawing.Size(73, 13);
            ((System.Windows.Forms.Control)labelControl7).TabIndex = 0;
            ((System.Windows.Forms.Control)labelControl7).Text = "Do kompletacji:";
            ((System.Windows.Forms.Control)labelControl6).Location = new System.Drawing.Point(20, 63);
            ((System.Windows.Forms.Control)labelControl6).Name = "labelControl6";
            ((System.Windows.Forms.Control)labelControl6).Size = new System.Drawing.Size(74, 13);
            ((System.Windows.Forms.Control)labelControl6).TabIndex = 3;
            ((System.Windows.Forms.Control)labelControl6).Text = "Kompletowany:";
            ((System.Windows.Forms.Control)labelControl5).Location = new System.Drawing.Point(20, 93);
            ((System.Windows.Forms.Control)labelControl5).Name = "labelControl5";
            ((System.Windows.Forms.Control)labelControl5).Size = new System.Drawing.Size(56, 13);
            ((System.Windows.Forms.Control)labelControl5).TabIndex = 6;
            ((System.Windows.Forms.Control)labelControl5).Text = "Odrzucony:";
            ((System.Windows.Forms.Control)labelControl4).Location = new System.Drawing.Point(20, 121);
            ((System.Windows.Forms.Control)labelControl4).Name = "labelControl4";
            ((System.Windows.Forms.Control)labelControl4).Size = new System.Drawing.Size(41, 13);
            ((System.Windows.Forms.Control)labelControl4).TabIndex = 9;
            ((System.Windows.Forms.Control)labelControl4).Text = "Gotowy:";
            ((System.Windows.Forms.Control)tabSerialNumbers).Controls.Add(((System.Windows.Forms.Control)gpcSerialNumber));
            ((System.Windows.Forms.Control)tabSerialNumbers).Margin = new System.Windows.Forms.Padding(0);
            ((System.Windows.Forms.Control)tabSerialNumbers).Name = "tabSerialNumbers";
            ((System.Windows.Forms.Control)tabSerialNumbers).Padding = new System.Windows.Forms.Padding(4);
            tabSerialNumbers.Size = new System.Drawing.Size(745, 721);
            ((System.Windows.Forms.Control)tabSerialNumbers).Text = "Numery seryjne";
            ((System.Windows.Forms.Control)gpcSerialNumber).Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)gpcSerialNumber).Controls.Add(((System.Windows.Forms.Control)frinfoSerialNumberPlus));
            ((System.Windows.Forms.Control)gpcSerialNumber).Controls.Add(((System.Windows.Forms.Control)frintSerialNumberExtendedField));
            ((System.Windows.Forms.Control)gpcSerialNumber).Controls.Add(((System.Windows.Forms.Control)frbitRepeatSerialNumbers));
            ((System.Windows.Forms.Control)gpcSerialNumber).Controls.Add(((System.Windows.Forms.Control)labelControl14));
            ((System.Windows.Forms.Control)gpcSerialNumber).Controls.Add(((System.Windows.Forms.Control)frbitHandleSerialNumbers));
            ((System.Windows.Forms.Control)gpcSerialNumber).Location = new System.Drawing.Point(4, 4);
            ((System.Windows.Forms.Control)gpcSerialNumber).Margin = new System.Windows.Forms.Padding(0);
            ((System.Windows.Forms.Control)gpcSerialNumber).Name = "gpcSerialNumber";
            ((System.Windows.Forms.Control)gpcSerialNumber).Size = new System.Drawing.Size(737, 120);
            ((System.Windows.Forms.Control)gpcSerialNumber).TabIndex = 0;
            ((System.Windows.Forms.Control)gpcSerialNumber).Text = "Numery seryjne";
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frinfoSerialNumberPlus.BackgroundImage")));
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            frinfoSerialNumberPlus.InfoText = "Obsługa numerów seryjnych wymaga Plusa";
            frinfoSerialNumberPlus.InfoTitle = "";
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).Location = new System.Drawing.Point(160, 32);
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).Name = "frinfoSerialNumberPlus";
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).Size = new System.Drawing.Size(18, 16);
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).TabIndex = 37;
            ((System.Windows.Forms.Control)frinfoSerialNumberPlus).Visible = false;
            frintSerialNumberExtendedField.FieldType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.All;
            ((System.Windows.Forms.Control)frintSerialNumberExtendedField).Location = new System.Drawing.Point(146, 60);
            ((System.Windows.Forms.Control)frintSerialNumberExtendedField).Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            ((System.Windows.Forms.Control)frintSerialNumberExtendedField).Name = "frintSerialNumberExtendedField";
            frintSerialNumberExtendedField.ObjectType = elmeTia.Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.Product;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)frintSerialNumberExtendedField).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))),
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(2)), "Usun", -1, true, true, false, editorButtonImageOptions110, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject241, serializableAppearanceObject242, serializableAppearanceObject243, serializableAppearanceObject244, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)
            });
            ((DevExpress.XtraEditors.LookUpEdit)frintSerialNumberExtendedField).Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa pola", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSerialNumberExtendedField).Properties).DisplayMember = "Name";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)frintSerialNumberExtendedField).Properties).NullText = "Wybierz pole rozszerzone";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)((DevExpress.XtraEditors.LookUpEdit)frintSerialNumberExtendedField).Properties).ValueMember = "Id";
            ((System.Windows.Forms.Control)frintSerialNumberExtendedField).Size = new System.Drawing.Size(197, 20);
            ((System.Windows.Forms.Control)frintSerialNumberExtendedField).TabIndex = 3;
            ((DevExpress.XtraEditors.BaseControl)frintSerialNumberExtendedField).ToolTip = "Nazwa pola";
            ((System.Windows.Forms.Control)frbitRepeatSerialNumbers).Location = new System.Drawing.Point(57, 91);
            ((System.Windows.Forms.Control)frbitRepeatSerialNumbers).Name = "frbitRepeatSerialNumbers";
            frbitRepeatSerialNumbers.Properties.Caption = "Numery seryjne mogą się powtarzać";
            ((System.Windows.Forms.Control)frbitRepeatSerialNumbers).Size = new System.Drawing.Size(200, 20);
            ((System.Windows.Forms.Control)frbitRepeatSerialNumbers).TabIndex = 4;
            ((System.Windows.Forms.Control)labelControl14).Location = new System.Drawing.Point(40, 63);
            ((System.Windows.Forms.Control)labelControl14).Name = "labelControl14";
            ((System.Windows.Forms.Control)labelControl14).Size = new System.Drawing.Size(100, 13);
            ((System.Windows.Forms.Control)labelControl14).TabIndex = 2;
            ((System.Windows.Forms.Control)labelControl14).Text = "Pole własne z ilością:";
            ((System.Windows.Forms.Control)frbitHandleSerialNumbers).Location = new System.Drawing.Point(17, 31);
            ((System.Windows.Forms.Control)frbitHandleSerialNumbers).Name = "frbitHandleSerialNumbers";
            frbitHandleSerialNumbers.Properties.Caption = "Obsługuj numery seryjne";
            ((System.Windows.Forms.Control)frbitHandleSerialNumbers).Size = new System.Drawing.Size(150, 20);
            ((System.Windows.Forms.Control)frbitHandleSerialNumbers).TabIndex = 0;
            frbitHandleSerialNumbers.CheckedChanged += new
            System.EventHandler(frbitHandleSerialNumbers_CheckedChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(757, 786);
            base.IconOptions.ShowIcon = (false);
            base.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            MinimumSize = new System.Drawing.Size(296, 317);
            base.Name = "Frm_Administration";
            base.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Ustawienia";
            this.Load += new System.EventHandler(Frm_Ustawienia_Load);
            ((System.ComponentModel.ISupportInitialize)tabSettings).EndInit();
            ((System.Windows.Forms.Control)tabSettings).ResumeLayout((false));
            ((System.Windows.Forms.Control)tabParameters).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)gpcAutomaticCompletation).EndInit();
            ((System.Windows.Forms.Control)gpcAutomaticCompletation).ResumeLayout((false));
            ((System.Windows.Forms.Control)gpcAutomaticCompletation).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)frbitSelectFullScreen.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintUserGroup).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpExtendedFields).EndInit();
            ((System.Windows.Forms.Control)grpExtendedFields).ResumeLayout((false));
            ((System.Windows.Forms.Control)grpExtendedFields).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSIdfDate).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSIdfPerson).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintExtendedFieldZKDate).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintExtendedFieldZK).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintExtendFieldDateWZ).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintExtendFieldDateFS).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintExtendedFieldWZ).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintExtendedFieldFS).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpTowarEdytowanyPokaz).EndInit();
            ((System.Windows.Forms.Control)grpTowarEdytowanyPokaz).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frbitSetAsProduct.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpDodanyTowarPokaz).EndInit();
            ((System.Windows.Forms.Control)grpDodanyTowarPokaz).ResumeLayout((false));
            ((System.Windows.Forms.Control)grpDodanyTowarPokaz).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)frbitDontShowMessageAfterCompletation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitSkipReservationsIfProductsLack.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitAllowCompletionInRealNumbers.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowLineDescriptionDuringCompletion.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitUseCollector.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintProductIgnoreAttribute).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frtxtSufix.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frtxtPrefix.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitAutocompletationMode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frintShowOptionImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsShowImageOption).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitChoosenProduct.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frintImageType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)clEValueBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitNextProductFashion.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintProductAttribute).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitCheckScanningOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitMultiScanning.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitGroupSameProduct.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitBlock.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitBuffer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitStorageEffect.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frtxtDaysFrward.Properties).EndInit();
            ((System.Windows.Forms.Control)tabAddionalCodes).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            ((System.Windows.Forms.Control)groupControl2).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)grcOwnField).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsFileColumn).EndInit();
            ((System.ComponentModel.ISupportInitialize)grvOwnFileds).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.Windows.Forms.Control)tabDocuments).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)gpcCompletionWS).EndInit();
            ((System.Windows.Forms.Control)gpcCompletionWS).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frbitSaveIncompleteWS.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl5).EndInit();
            ((System.Windows.Forms.Control)groupControl5).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frintPrintAfterCompletionStartedOptions.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitPrintEndDocument.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitPrintAfterCompletionStarted.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl4).EndInit();
            ((System.Windows.Forms.Control)groupControl4).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl4).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintGenerateDifferentialSalesOrderConditionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSaveIncompleteSOConditionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frintGenerateDifferentialSalesOrderCondition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitGenerateDifferentialSalesOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frintSaveIncompleteConditionSO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintDocumentTypeOwnField).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitSaveIncompleteSO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frintActionAfterSOCompletation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)actionAfterCompletionSO).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            ((System.Windows.Forms.Control)groupControl3).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl3).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)frbitShowAdvanceSalesOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frintCompleteDocumentOnlyWithFlag.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowRealizedSO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowWT.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowGIN.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowAutoWS.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowBillOfSale.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowSO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowWS.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitShowSI.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)clEProductBindingSource).EndInit();
            ((System.Windows.Forms.Control)tabShipments).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)groupControl14).EndInit();
            ((System.Windows.Forms.Control)groupControl14).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl14).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintExtendedFieldQuantityWarrantyCards).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitHandleWarriantyCards.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl13).EndInit();
            ((System.Windows.Forms.Control)groupControl13).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frbitHandleVirtualProductSet.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpShipments).EndInit();
            ((System.Windows.Forms.Control)grpShipments).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frbitCreateShipments.Properties).EndInit();
            ((System.Windows.Forms.Control)tabPrint).ResumeLayout((false));
            ((System.Windows.Forms.Control)tabPrint).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl6).EndInit();
            ((System.Windows.Forms.Control)groupControl6).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frbitPrintDescFromProduct.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitPrintShowLocalization.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitPrintShowBarcode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitPrintShowService.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl18).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ((System.Windows.Forms.Control)tabAddional).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)grpBlockDocumentAfterCompletation).EndInit();
            ((System.Windows.Forms.Control)grpBlockDocumentAfterCompletation).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frbitBlockDocumentAfterCompletation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl17).EndInit();
            ((System.Windows.Forms.Control)groupControl17).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl17).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWTDoneFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWTRejectedFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWTToCompletionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWTCompletingFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl16).EndInit();
            ((System.Windows.Forms.Control)groupControl16).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl16).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintGINDoneFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintGINRejectedFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintGINToCompletionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintGINCompletingFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl15).EndInit();
            ((System.Windows.Forms.Control)groupControl15).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl15).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintBillOfSaleDoneFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintBillOfSaleRejectedFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintBillOfSaleToCompletionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintBillOfSaleCompletingFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl12).EndInit();
            ((System.Windows.Forms.Control)groupControl12).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)frbitChangeFlagOnParentOrChildDocument.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl11).EndInit();
            ((System.Windows.Forms.Control)groupControl11).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl11).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWSDoneFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWSRejectedFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWSToCompletionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintWSCompletingFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl10).EndInit();
            ((System.Windows.Forms.Control)groupControl10).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl10).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSIDoneFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSIRejectedFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSIToCompletionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSICompletingFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl7).EndInit();
            ((System.Windows.Forms.Control)groupControl7).ResumeLayout((false));
            ((System.Windows.Forms.Control)groupControl7).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSODoneFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSORejectedFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSOToCompletionFlag).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSOCompletingFlag).Properties).EndInit();
            ((System.Windows.Forms.Control)tabSerialNumbers).ResumeLayout((false));
            ((System.ComponentModel.ISupportInitialize)gpcSerialNumber).EndInit();
            ((System.Windows.Forms.Control)gpcSerialNumber).ResumeLayout((false));
            ((System.Windows.Forms.Control)gpcSerialNumber).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.LookUpEdit)frintSerialNumberExtendedField).Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitRepeatSerialNumbers.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)frbitHandleSerialNumbers.Properties).EndInit();
            base.ResumeLayout((false));
        }

        #endregion
    }
}
