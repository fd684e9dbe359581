// Stand-in for DevExpress written for this project: repository items (editor settings) and the editor
// helper types the code calls (buttons, look-up columns, radio and image-combo items, masks).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; the editor that owns them re-applies them on each change.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private string vrcNullText = string.Empty;
        private BorderStyles vrcBorderStyle;
        internal event Action Changed;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += OnChanged;
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; }
        public string NullText { get => vrcNullText; set { vrcNullText = value ?? string.Empty; OnChanged(); } }
        public BorderStyles BorderStyle { get => vrcBorderStyle; set { vrcBorderStyle = value; OnChanged(); } }

        internal void OnChanged() => Changed?.Invoke();

        /// <summary>
        /// BeginInit does nothing here, so each property change made before EndInit still raises
        /// Changed at once; DevExpress repository items hold back such updates until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => OnChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Changed += OnChanged; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object vrcDataSource;
        private string vrcDisplay = string.Empty, vrcValue = string.Empty;
        public object DataSource { get => vrcDataSource; set { vrcDataSource = value; OnChanged(); } }
        public string DisplayMember { get => vrcDisplay; set { vrcDisplay = value ?? string.Empty; OnChanged(); } }
        public string ValueMember { get => vrcValue; set { vrcValue = value ?? string.Empty; OnChanged(); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string vrcCaption = string.Empty;
        public string Caption { get => vrcCaption; set { vrcCaption = value ?? string.Empty; OnChanged(); } }
    }

    /// <summary>Grid cell editor showing, for a value, the image of the item that holds that value.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public ImageCollection LargeImages { get; set; }

        internal ImageComboBoxItem FindItem(object vrpValue)
            => Items.FirstOrDefault(i => ValueHelper.Match(i.Value, vrpValue));

        internal Image GetImage(object vrpValue)
        {
            var vrlItem = FindItem(vrpValue);
            var vrlImages = LargeImages?.Images;
            if (vrlItem == null || vrlImages == null || vrlItem.ImageIndex < 0 || vrlItem.ImageIndex >= vrlImages.Count) return null;
            return vrlImages[vrlItem.ImageIndex];
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal vrcMax;
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public decimal MaxValue { get => vrcMax; set { vrcMax = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int vrcColumns;
        public RepositoryItemRadioGroup() { Items.Changed += OnChanged; }
        public int Columns { get => vrcColumns; set { vrcColumns = value; OnChanged(); } }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += OnChanged; }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }

    public class RepositoryItemProgressBar : RepositoryItem { }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode vrcSizeMode;
        public PictureSizeMode SizeMode { get => vrcSizeMode; set { vrcSizeMode = value; OnChanged(); } }
    }

    public class RepositoryItemCollection : ChangeNotifyingCollection<RepositoryItem> { }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// BorderStyles, ButtonPredefines and PictureSizeMode hold only the members used here, while
    /// DevExpress defines more of each, for example BorderStyles.Simple, ButtonPredefines.Ellipsis
    /// and PictureSizeMode.Stretch.
    /// </summary>
    public enum BorderStyles { Default, NoBorder }
    public enum ButtonPredefines { Glyph, Combo, Delete }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum PictureSizeMode { Clip, Zoom }

    /// <summary>A collection that tells its owner when it changes.</summary>
    public class ChangeNotifyingCollection<T> : Collection<T>
    {
        internal event Action Changed;
        public void AddRange(IEnumerable<T> vrpItems)
        {
            foreach (var vrlItem in vrpItems) Add(vrlItem);
        }
        internal void OnChanged() => Changed?.Invoke();
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class EditorButtonImageOptions { }

    /// <summary>A button of a button editor; a Delete button clears the editor's value.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines vrpKind) { Kind = vrpKind; }

        /// <summary>
        /// This overload keeps only the kind and visibility. Caption, width, enabled state, side,
        /// image options, shortcut, appearances, tool tip and tag are all dropped, whereas the
        /// DevExpress EditorButton stores each of them.
        /// </summary>
        public EditorButton(ButtonPredefines vrpKind, string vrpCaption, int vrpWidth, bool vrpEnabled, bool vrpVisible,
            bool vrpIsLeft, EditorButtonImageOptions vrpImageOptions, KeyShortcut vrpShortcut,
            SerializableAppearanceObject vrpAppearance, SerializableAppearanceObject vrpAppearanceHovered,
            SerializableAppearanceObject vrpAppearancePressed, SerializableAppearanceObject vrpAppearanceDisabled,
            string vrpToolTip, object vrpTag, object vrpSuperTip, ToolTipAnchor vrpToolTipAnchor)
            : this(vrpKind) { Visible = vrpVisible; }

        /// <summary>
        /// As with the overload above, only kind and visibility are kept; the image, its location
        /// and the other arguments are discarded.
        /// </summary>
        public EditorButton(ButtonPredefines vrpKind, string vrpCaption, int vrpWidth, bool vrpEnabled, bool vrpVisible,
            bool vrpIsLeft, ImageLocation vrpImageLocation, Image vrpImage, KeyShortcut vrpShortcut,
            AppearanceObject vrpAppearance, string vrpToolTip, object vrpTag, object vrpSuperTip, bool vrpEnableImageTransparency)
            : this(vrpKind) { Visible = vrpVisible; }

        /// <summary>
        /// Kind and Visible are internal and read-only here, so they cannot change after
        /// construction. DevExpress exposes both as public settable properties.
        /// </summary>
        internal ButtonPredefines Kind { get; }
        internal bool Visible { get; } = true;
    }

    public class EditorButtonCollection : ChangeNotifyingCollection<EditorButton> { }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// The body is empty, so the column keeps nothing, neither field name, caption, width,
        /// format nor visibility. The DevExpress LookUpColumnInfo stores them as FieldName,
        /// Caption, Width and the like.
        /// </summary>
        public LookUpColumnInfo(string vrpFieldName, string vrpCaption, int vrpWidth, FormatType vrpFormatType,
            string vrpFormatString, bool vrpVisible, HorzAlignment vrpAlignment) { }

        /// <summary>
        /// The sort order and allow-sort arguments are discarded as well.
        /// </summary>
        public LookUpColumnInfo(string vrpFieldName, string vrpCaption, int vrpWidth, FormatType vrpFormatType,
            string vrpFormatString, bool vrpVisible, HorzAlignment vrpAlignment, ColumnSortOrder vrpSortOrder, DefaultBoolean vrpAllowSort)
            : this(vrpFieldName, vrpCaption, vrpWidth, vrpFormatType, vrpFormatString, vrpVisible, vrpAlignment) { }
    }

    public class LookUpColumnInfoCollection : ChangeNotifyingCollection<LookUpColumnInfo> { }

    public class RadioGroupItem
    {
        private bool vrcEnabled = true;
        internal event Action Changed;
        public RadioGroupItem(object vrpValue, string vrpDescription) { Value = vrpValue; Description = vrpDescription; }
        public object Value { get; }
        public string Description { get; }
        public bool Enabled { get => vrcEnabled; set { vrcEnabled = value; Changed?.Invoke(); } }
    }

    public class RadioGroupItemCollection : ChangeNotifyingCollection<RadioGroupItem>
    {
        protected override void InsertItem(int index, RadioGroupItem item)
        {
            item.Changed += OnChanged;
            base.InsertItem(index, item);
        }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string vrpDescription, object vrpValue, int vrpImageIndex)
        {
            Description = vrpDescription;
            Value = vrpValue;
            ImageIndex = vrpImageIndex;
        }
        public object Value { get; set; }
        public string Description { get; set; }
        public int ImageIndex { get; set; }
    }

    public class ImageComboBoxItemCollection : ChangeNotifyingCollection<ImageComboBoxItem>
    {
        /// <summary>Adds one item per value of the enum, in the enum's order, described by its name.</summary>
        public void AddEnum(Type vrpEnumType)
        {
            foreach (var vrlValue in Enum.GetValues(vrpEnumType))
                Add(new ImageComboBoxItem(vrlValue.ToString(), vrlValue, -1));
        }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object vrpValue, string vrpDescription) { Value = vrpValue; Description = vrpDescription; }
        public object Value { get; }
        public string Description { get; }
        public bool Checked { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : ChangeNotifyingCollection<CheckedListBoxItem>
    {
        public void Add(object vrpValue, string vrpDescription) => Add(new CheckedListBoxItem(vrpValue, vrpDescription));
        public List<object> GetCheckedValues() => this.Where(i => i.Checked).Select(i => i.Value).ToList();
    }
}
