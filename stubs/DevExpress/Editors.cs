// Stand-in for DevExpress written for this project: forms, containers, editors, tabs and the error
// provider the code calls, each over a real WinForms control so that a person can use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter }
    public enum DropDownArrowStyle { Default, Hide }

    /// <summary>Loose value comparison used by look-ups, radio groups and image combos (1 matches "1" and an enum of 1).</summary>
    internal static class ValueHelper
    {
        internal static bool Match(object vrpA, object vrpB)
        {
            if (Equals(vrpA, vrpB)) return true;
            if (vrpA == null || vrpB == null || vrpA is DBNull || vrpB is DBNull) return false;
            if (IsNumber(vrpA) && IsNumber(vrpB)) return Convert.ToDecimal(vrpA) == Convert.ToDecimal(vrpB);
            return string.Equals(Convert.ToString(vrpA, CultureInfo.InvariantCulture), Convert.ToString(vrpB, CultureInfo.InvariantCulture));
        }

        private static bool IsNumber(object vrpValue)
            => vrpValue is Enum || vrpValue is bool || (vrpValue is IConvertible && !(vrpValue is string) && !(vrpValue is DateTime) && !(vrpValue is char));

        internal static bool ToBool(object vrpValue)
        {
            switch (vrpValue)
            {
                case null: return false;
                case bool b: return b;
                case string s: return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                case IConvertible c when !(c is DateTime): return Convert.ToDecimal(c) != 0;
                default: return false;
            }
        }

        internal static object GetField(object vrpRow, string vrpField)
        {
            if (vrpRow == null || string.IsNullOrEmpty(vrpField)) return vrpRow;
            var vrlProperty = TypeDescriptor.GetProperties(vrpRow).Find(vrpField, true);
            return vrlProperty?.GetValue(vrpRow);
        }

        internal static IList GetList(object vrpDataSource)
        {
            if (vrpDataSource is IListSource vrlSource) return vrlSource.GetList();
            if (vrpDataSource is IList vrlList) return vrlList;
            if (vrpDataSource is IEnumerable vrlEnumerable && !(vrpDataSource is string)) return vrlEnumerable.Cast<object>().ToList();
            return new object[0];
        }
    }

    /// <summary>A small editor button with a drawn glyph: a drop-down arrow or a clearing cross.</summary>
    internal static class GlyphButton
    {
        internal static Button Create(bool vrpArrow)
        {
            var vrlButton = new Button { Width = 20, TabStop = false, Visible = vrpArrow };
            vrlButton.Paint += (s, e) =>
            {
                var vrlCenter = new Point(vrlButton.Width / 2, vrlButton.Height / 2);
                var vrlColor = vrlButton.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
                if (vrpArrow)
                    using (var vrlBrush = new SolidBrush(vrlColor))
                        e.Graphics.FillPolygon(vrlBrush, new[] { new Point(vrlCenter.X - 4, vrlCenter.Y - 2), new Point(vrlCenter.X + 4, vrlCenter.Y - 2), new Point(vrlCenter.X, vrlCenter.Y + 2) });
                else
                    using (var vrlPen = new Pen(vrlColor, 2))
                    {
                        e.Graphics.DrawLine(vrlPen, vrlCenter.X - 3, vrlCenter.Y - 3, vrlCenter.X + 3, vrlCenter.Y + 3);
                        e.Graphics.DrawLine(vrlPen, vrlCenter.X + 3, vrlCenter.Y - 3, vrlCenter.X - 3, vrlCenter.Y + 3);
                    }
            };
            return vrlButton;
        }
    }

    public class FormIconOptions
    {
        private readonly Form vrcForm;
        internal FormIconOptions(Form vrpForm) { vrcForm = vrpForm; }
        public Icon Icon { get => vrcForm.Icon; set { if (value != null) vrcForm.Icon = value; } }
        public bool ShowIcon { get => vrcForm.ShowIcon; set => vrcForm.ShowIcon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl { }

    /// <summary>A captioned group box.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A label that widens to its text, unless its text options ask for alignment, wrapping or trimming.</summary>
    public class LabelControl : Label
    {
        private bool vrcFixedSize;

        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += ApplyAppearance;
        }

        public AppearanceObject Appearance { get; }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions)
            {
                var vrlOptions = Appearance.TextOptions;
                vrcFixedSize = vrlOptions.HAlignment != HorzAlignment.Default || vrlOptions.WordWrap == WordWrap.Wrap
                    || vrlOptions.Trimming != Trimming.Default;
                AutoEllipsis = vrlOptions.Trimming == Trimming.EllipsisCharacter;
                TextAlign = vrlOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.TopRight
                    : vrlOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
            }
            FitText();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitText(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitText(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitText(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); FitText(); }

        /// <summary>
        /// Grows the label to its text (only to one line's height when its size is fixed), so no text is clipped away;
        /// once shown, so that the form's scaling of the designed sizes comes first.
        /// </summary>
        private void FitText()
        {
            if (AutoSize || !IsHandleCreated) return;
            var vrlSize = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? "Ag" : Text, Font);
            if (!vrcFixedSize) Fit(this, vrlSize.Width);
            int vrlHeight = vrcFixedSize ? Font.Height + 2 : vrlSize.Height;
            if (vrlHeight > Height) Height = vrlHeight;
        }

        /// <summary>
        /// Fits a captioned control (label, check box) to the width of its text. A control so grown goes behind its
        /// neighbours, so that it hides no editor it now reaches. Its text stays in front of the info icons it reaches
        /// and of the widened boxes of the captioned controls to its left: those go behind it.
        /// </summary>
        internal static void Fit(Control vrpControl, int vrpTextWidth)
        {
            if (vrpTextWidth > vrpControl.Width) { vrpControl.Width = vrpTextWidth; vrpControl.SendToBack(); }
            var vrlText = new Rectangle(vrpControl.Left, vrpControl.Top, vrpTextWidth, vrpControl.Height);
            foreach (var vrlControl in vrpControl.Parent?.Controls.Cast<Control>().Where(c => c is LabelControl || c is CheckEdit
                    ? c.Left < vrpControl.Left && c.Bounds.IntersectsWith(vrpControl.Bounds)
                    : c.Bounds.IntersectsWith(vrlText) && !(c is BaseEdit || c is ButtonBase || c.HasChildren)).ToList() ?? new List<Control>())
                vrlControl.SendToBack();
        }
    }

    public class SimpleButtonImageOptions
    {
        private readonly SimpleButton vrcOwner;
        private ImageLocation vrcLocation;
        internal SimpleButtonImageOptions(SimpleButton vrpOwner) { vrcOwner = vrpOwner; }
        public Image Image { get => vrcOwner.Image; set { vrcOwner.Image = value; vrcOwner.ApplyImage(); } }
        public ImageLocation Location { get => vrcLocation; set { vrcLocation = value; vrcOwner.ApplyImage(); } }
    }

    /// <summary>A push button (IButtonControl, so it serves as a form's Accept/Cancel button).</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += ApplyLook;
            LookAndFeel = new UserLookAndFeel();
            LookAndFeel.Changed += ApplyLook;
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public SimpleButtonImageOptions ImageOptions { get; }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }

        internal void ApplyImage()
        {
            bool vrlCentered = ImageOptions.Location == ImageLocation.MiddleCenter || string.IsNullOrEmpty(Text);
            ImageAlign = vrlCentered ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            TextImageRelation = vrlCentered ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Image != null) ApplyImage();
        }

        private void ApplyLook()
        {
            Appearance.ApplyTo(this);
            if (!LookAndFeel.UseDefaultLookAndFeel || Appearance.Options.UseBorderColor)
            {
                FlatStyle = FlatStyle.Flat;
                if (Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty) FlatAppearance.BorderColor = Appearance.BorderColor;
            }
        }
    }

    public class DropDownButton : SimpleButton
    {
        /// <summary>
        /// Only stored: this stub draws no drop-down arrow and opens nothing, unlike DevExpress's
        /// DropDownButton, which has an arrow part unless the style is Hide.
        /// </summary>
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
    }

    public class BaseControl : Control
    {
        private static ToolTip vrsToolTip;
        private string vrcToolTip;

        public string ToolTip
        {
            get => vrcToolTip;
            set
            {
                vrcToolTip = value;
                vrsToolTip = vrsToolTip ?? new ToolTip();
                SetTip(this, value);
            }
        }

        private static void SetTip(Control vrpControl, string vrpText)
        {
            vrsToolTip.SetToolTip(vrpControl, vrpText ?? string.Empty);
            foreach (Control vrlChild in vrpControl.Controls) SetTip(vrlChild, vrpText);
        }
    }

    /// <summary>An editor: hosts one WinForms control, forwards its keys and clicks, and holds EditValue.</summary>
    public abstract class BaseEdit : BaseControl
    {
        protected BaseEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        public event EventHandler EditValueChanged;
        public IDXMenuManager MenuManager { get; set; }
        public abstract object EditValue { get; set; }

        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Keeps a value the editor holds itself, shows it, and raises EditValueChanged when it differs.</summary>
        protected void StoreValue(ref object vrpField, object vrpValue, Action vrpShow)
        {
            bool vrlChanged = !ValueHelper.Match(vrpField, vrpValue);
            vrpField = vrpValue;
            vrpShow();
            if (vrlChanged) OnEditValueChanged();
        }

        protected T Host<T>(T vrpInner, DockStyle vrpDock = DockStyle.Fill) where T : Control
        {
            vrpInner.Dock = vrpDock;
            Controls.Add(vrpInner);
            vrpInner.KeyDown += (s, e) => OnKeyDown(e);
            vrpInner.KeyUp += (s, e) => OnKeyUp(e);
            vrpInner.KeyPress += (s, e) => OnKeyPress(e);
            vrpInner.Click += (s, e) => OnClick(e);
            vrpInner.DoubleClick += (s, e) => OnDoubleClick(e);
            vrpInner.MouseClick += (s, e) => OnMouseClick(e);
            vrpInner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            vrpInner.MouseDown += (s, e) => OnMouseDown(e);
            vrpInner.MouseUp += (s, e) => OnMouseUp(e);
            return vrpInner;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            var vrlFirst = Controls.Cast<Control>().FirstOrDefault(c => c.CanFocus);
            vrlFirst?.Focus();
        }
    }

    public class TextEdit : BaseEdit
    {
        private readonly TextBox vrcBox = new TextBox();

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
            Properties.Changed += () => Properties.Appearance.ApplyTo(vrcBox);
            Host(vrcBox).TextChanged += (s, e) => { OnTextChanged(e); OnEditValueChanged(); };
            Size = new Size(100, 20);
        }

        public RepositoryItemTextEdit Properties { get; }

        public override string Text { get => vrcBox.Text; set => vrcBox.Text = value ?? string.Empty; }
        /// <summary>
        /// Here EditValue is always the box's text, and setting it converts with the current
        /// culture, so an assigned 5 reads back as "5"; DevExpress's TextEdit keeps the assigned
        /// object until the user edits it.
        /// </summary>
        public override object EditValue { get => vrcBox.Text; set => Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
    }

    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown vrcSpin = new NumericUpDown { Minimum = -1000000000m, Maximum = 1000000000m };

        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit();
            Properties.Changed += ApplyProperties;
            Host(vrcSpin).ValueChanged += (s, e) => OnEditValueChanged();
            Size = new Size(100, 20);
        }

        public RepositoryItemSpinEdit Properties { get; }
        private decimal Value { get => vrcSpin.Value; set => vrcSpin.Value = Math.Max(vrcSpin.Minimum, Math.Min(vrcSpin.Maximum, value)); }

        public override object EditValue
        {
            get => vrcSpin.Value;
            set => Value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        private void ApplyProperties()
        {
            // This stub reads only MaxValue: a nonzero MaxValue of 50 allows 0 to 50, while zero
            // allows ±1,000,000,000. DevExpress's SpinEdit also honours MinValue and treats both
            // limits at 0 as no limit. Decimal places come only from the digits after the mask's
            // first character, so "n2" gives 2 and "n" gives 0.
            vrcSpin.Maximum = Properties.MaxValue != 0 ? Properties.MaxValue : 1000000000m;
            vrcSpin.Minimum = Properties.MaxValue != 0 ? 0m : -1000000000m;
            var vrlMask = Properties.Mask.EditMask ?? string.Empty;
            vrcSpin.DecimalPlaces = vrlMask.Length > 1 && int.TryParse(vrlMask.Substring(1), out var vrlPlaces) ? Math.Min(vrlPlaces, 10) : 0;
            Properties.Appearance.ApplyTo(vrcSpin);
        }
    }

    /// <summary>A date editor that can be empty (EditValue null, DateTime then MinValue).</summary>
    public class DateEdit : BaseEdit
    {
        private readonly DateTimePicker vrcPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        private bool vrcUpdating;

        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit();
            Properties.Changed += () => Properties.Appearance.ApplyTo(vrcPicker);
            Host(vrcPicker).ValueChanged += (s, e) => { if (!vrcUpdating) OnEditValueChanged(); };
            Size = new Size(100, 20);
        }

        public RepositoryItemDateEdit Properties { get; }

        public override object EditValue
        {
            get => vrcPicker.Checked ? (object)vrcPicker.Value : null;
            set
            {
                vrcUpdating = true;
                try
                {
                    if (value is DateTime vrlDate)
                    {
                        // Dates outside the picker's MinDate to MaxDate are clamped, so such a
                        // value reads back changed, while DevExpress's DateEdit keeps the DateTime
                        // as assigned.
                        vrcPicker.Value = vrlDate < vrcPicker.MinDate ? vrcPicker.MinDate : vrlDate > vrcPicker.MaxDate ? vrcPicker.MaxDate : vrlDate;
                        vrcPicker.Checked = true;
                    }
                    else vrcPicker.Checked = false;
                }
                finally { vrcUpdating = false; }
                // EditValueChanged fires on every set here, even for an unchanged value, as it
                // also does in this stub's check list, progress bar and picture editors;
                // DevExpress raises it only when the value changes.
                OnEditValueChanged();
            }
        }

        public DateTime DateTime
        {
            get => EditValue is DateTime vrlDate ? vrlDate : DateTime.MinValue;
            set => EditValue = value;
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox vrcBox = new CheckBox();

        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Changed += () => { vrcBox.Text = Properties.Caption; Properties.Appearance.ApplyTo(vrcBox); FitCaption(); };
            Host(vrcBox).CheckedChanged += (s, e) =>
            {
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                OnEditValueChanged();
            };
            Size = new Size(75, 19);
        }

        public event EventHandler CheckedChanged;
        public RepositoryItemCheckEdit Properties { get; }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitCaption(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); FitCaption(); }

        /// <summary>Grows the check box to its whole caption (and the box before it) once shown, as a label grows to its text.</summary>
        private void FitCaption()
        {
            if (IsHandleCreated) LabelControl.Fit(this, TextRenderer.MeasureText(vrcBox.Text, vrcBox.Font).Width + 24);
        }

        public bool Checked { get => vrcBox.Checked; set => vrcBox.Checked = value; }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        /// <summary>
        /// EditValue is always a bool here: "1", "true" or any nonzero number checks the box, and
        /// null or 0 clears it. DevExpress's CheckEdit returns its ValueChecked or ValueUnchecked
        /// objects and can hold null for the grayed state.
        /// </summary>
        public override object EditValue { get => vrcBox.Checked; set => Checked = ValueHelper.ToBool(value); }
    }

    /// <summary>Radio buttons built from Properties.Items; EditValue is the checked item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly List<RadioButton> vrcButtons = new List<RadioButton>();
        private object vrcValue;
        private bool vrcUpdating;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.Changed += Rebuild;
            Size = new Size(100, 96);
        }

        public RepositoryItemRadioGroup Properties { get; }

        public override object EditValue
        {
            get => vrcValue;
            set => StoreValue(ref vrcValue, value, ShowValue);
        }

        public int SelectedIndex
        {
            get => vrcButtons.FindIndex(b => b.Checked);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        private void Rebuild()
        {
            Properties.Appearance.ApplyTo(this);
            if (vrcButtons.Count == Properties.Items.Count && vrcButtons.Select(b => b.Tag).SequenceEqual(Properties.Items))
            {
                for (int i = 0; i < vrcButtons.Count; i++) vrcButtons[i].Enabled = Properties.Items[i].Enabled;
                PerformLayout();
                return;
            }
            foreach (var vrlButton in vrcButtons) { Controls.Remove(vrlButton); vrlButton.Dispose(); }
            vrcButtons.Clear();
            foreach (var vrlItem in Properties.Items)
            {
                var vrlButton = new RadioButton { Text = vrlItem.Description, Tag = vrlItem, Enabled = vrlItem.Enabled, AutoCheck = true };
                vrlButton.CheckedChanged += OnButtonChecked;
                vrlButton.KeyDown += (s, e) => OnKeyDown(e);
                vrcButtons.Add(vrlButton);
                Controls.Add(vrlButton);
            }
            ShowValue();
            PerformLayout();
        }

        private void OnButtonChecked(object sender, EventArgs e)
        {
            var vrlButton = (RadioButton)sender;
            if (vrcUpdating || !vrlButton.Checked) return;
            vrcValue = ((RadioGroupItem)vrlButton.Tag).Value;
            OnEditValueChanged();
        }

        private void ShowValue()
        {
            vrcUpdating = true;
            try
            {
                int vrlIndex = Properties.Items.ToList().FindIndex(i => ValueHelper.Match(i.Value, vrcValue));
                for (int i = 0; i < vrcButtons.Count; i++) vrcButtons[i].Checked = i == vrlIndex;
            }
            finally { vrcUpdating = false; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int vrlCount = vrcButtons.Count;
            if (vrlCount == 0) return;
            int vrlColumns = Properties.Columns > 0 ? Properties.Columns : (Height >= vrlCount * 20 ? 1 : vrlCount);
            int vrlRows = (vrlCount + vrlColumns - 1) / vrlColumns;
            int vrlWidth = Math.Max(1, (Width - 4) / vrlColumns), vrlHeight = Math.Max(1, (Height - 2) / vrlRows);
            for (int i = 0; i < vrlCount; i++)
                vrcButtons[i].Bounds = new Rectangle(2 + (i % vrlColumns) * vrlWidth, 1 + (i / vrlColumns) * vrlHeight, vrlWidth, Math.Min(vrlHeight, 24));
        }
    }

    /// <summary>
    /// A drop-down list of Properties.DataSource rows shown by DisplayMember; EditValue is the row's ValueMember.
    /// EditValue keeps a value the list lacks; when the value is its own display text it is shown as an extra entry.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private sealed class Entry
        {
            public object Value;
            public string Text;
            public bool Unlisted;
            public override string ToString() => Text;
        }

        private readonly ComboBox vrcCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button vrcClear = GlyphButton.Create(false);
        private IBindingList vrcWatched;
        private object vrcValue;
        private bool vrcUpdating;

        public LookUpEdit()
        {
            Properties = new RepositoryItemLookUpEdit();
            Properties.Changed += Reload;
            Host(vrcClear, DockStyle.Right).Click += (s, e) => EditValue = null;
            Host(vrcCombo).SelectedIndexChanged += OnSelected;
            vrcCombo.BringToFront();
            Size = new Size(100, 20);
        }

        public RepositoryItemLookUpEdit Properties { get; }

        public override object EditValue
        {
            get => vrcValue;
            set => StoreValue(ref vrcValue, value, ShowValue);
        }

        public override string Text
        {
            get => (vrcCombo.SelectedItem as Entry)?.Text ?? string.Empty;
            set
            {
                var vrlEntry = vrcCombo.Items.Cast<Entry>().FirstOrDefault(e => !e.Unlisted && e.Text == value);
                if (vrlEntry != null) EditValue = vrlEntry.Value;
                else EditValue = Properties.DisplayMember == Properties.ValueMember && !string.IsNullOrEmpty(value) ? value : null;
            }
        }

        private void Reload()
        {
            Properties.Appearance.ApplyTo(vrcCombo);
            vrcClear.Visible = Properties.Buttons.Any(b => b.Kind == ButtonPredefines.Delete && b.Visible);
            var vrlList = ValueHelper.GetList(Properties.DataSource);
            var vrlWatch = vrlList as IBindingList;
            if (vrlWatch != vrcWatched)
            {
                if (vrcWatched != null) vrcWatched.ListChanged -= OnListChanged;
                vrcWatched = vrlWatch;
                if (vrcWatched != null) vrcWatched.ListChanged += OnListChanged;
            }
            vrcUpdating = true;
            try
            {
                vrcCombo.BeginUpdate();
                vrcCombo.Items.Clear();
                foreach (var vrlRow in vrlList)
                {
                    vrcCombo.Items.Add(new Entry
                    {
                        Text = Convert.ToString(ValueHelper.GetField(vrlRow, Properties.DisplayMember), CultureInfo.CurrentCulture),
                        Value = ValueHelper.GetField(vrlRow, Properties.ValueMember)
                    });
                }
                vrcCombo.EndUpdate();
            }
            finally { vrcUpdating = false; }
            ShowValue();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged || e.NewIndex < 0) Reload();
        }

        private void ShowValue()
        {
            vrcUpdating = true;
            try
            {
                var vrlEntries = vrcCombo.Items.Cast<Entry>().ToList();
                foreach (var vrlOld in vrlEntries.Where(e => e.Unlisted)) vrcCombo.Items.Remove(vrlOld);
                int vrlIndex = vrcValue == null ? -1 : vrlEntries.FindIndex(e => !e.Unlisted && ValueHelper.Match(e.Value, vrcValue));
                if (vrlIndex < 0 && vrcValue != null && Properties.DisplayMember == Properties.ValueMember)
                    vrlIndex = vrcCombo.Items.Add(new Entry { Value = vrcValue, Text = Convert.ToString(vrcValue, CultureInfo.CurrentCulture), Unlisted = true });
                vrcCombo.SelectedIndex = vrlIndex;
            }
            finally { vrcUpdating = false; }
        }

        private void OnSelected(object sender, EventArgs e)
        {
            if (vrcUpdating || !(vrcCombo.SelectedItem is Entry vrlEntry)) return;
            vrcValue = vrlEntry.Value;
            OnEditValueChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && vrcWatched != null) vrcWatched.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>A list of check boxes in a drop-down; EditValue is the checked values joined by ", ".</summary>
    public class CheckedComboBoxEdit : BaseEdit
    {
        private readonly TextBox vrcText = new TextBox { ReadOnly = true };
        private readonly Button vrcDrop = GlyphButton.Create(true);
        private bool vrcUpdating;

        public CheckedComboBoxEdit()
        {
            Properties = new RepositoryItemCheckedComboBoxEdit();
            Properties.Changed += ShowText;
            Host(vrcDrop, DockStyle.Right).Click += (s, e) => ShowDropDown();
            Host(vrcText).BringToFront();
            Size = new Size(100, 20);
        }

        public RepositoryItemCheckedComboBoxEdit Properties { get; }

        public override object EditValue
        {
            get => string.Join(", ", Properties.Items.Where(i => i.Checked).Select(i => Convert.ToString(i.Value, CultureInfo.InvariantCulture)));
            set
            {
                var vrlParts = value == null || value is DBNull ? new string[0]
                    : Convert.ToString(value, CultureInfo.InvariantCulture).Split(',').Select(p => p.Trim()).ToArray();
                vrcUpdating = true;
                foreach (var vrlItem in Properties.Items)
                    vrlItem.Checked = vrlParts.Contains(Convert.ToString(vrlItem.Value, CultureInfo.InvariantCulture));
                vrcUpdating = false;
                ShowText();
                OnEditValueChanged();
            }
        }

        public void RefreshEditValue() => ShowText();

        private void ShowText()
        {
            if (!vrcUpdating) vrcText.Text = string.Join(", ", Properties.Items.Where(i => i.Checked).Select(i => i.ToString()));
        }

        private void ShowDropDown()
        {
            var vrlList = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false, Font = Font };
            foreach (var vrlItem in Properties.Items) vrlList.Items.Add(vrlItem, vrlItem.Checked);
            vrlList.Size = new Size(Math.Max(Width, 120), Math.Min(300, Math.Max(1, Properties.Items.Count) * 18 + 4));
            vrlList.ItemCheck += (s, e) =>
            {
                Properties.Items[e.Index].Checked = e.NewValue == CheckState.Checked;
                ShowText();
                OnEditValueChanged();
            };
            var vrlDropDown = new ToolStripDropDown { Padding = Padding.Empty };
            vrlDropDown.Items.Add(new ToolStripControlHost(vrlList) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = vrlList.Size });
            vrlDropDown.Closed += (s, e) => vrlDropDown.Dispose();
            vrlDropDown.Show(this, new Point(0, Height));
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar vrcBar = new ProgressBar { Minimum = 0, Maximum = 100 };
        private object vrcValue = 0m;

        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar();
            Host(vrcBar);
            Size = new Size(100, 18);
        }

        public RepositoryItemProgressBar Properties { get; }

        public override object EditValue
        {
            get => vrcValue;
            set
            {
                vrcValue = value;
                decimal vrlPercent = value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                // Properties are never applied to the bar, so its range stays at DevExpress's
                // default of 0 to 100. The shown value is clamped and rounded (150 shows 100, 42.6
                // shows 43), while EditValue keeps what was assigned.
                vrcBar.Value = (int)Math.Round(Math.Max(0m, Math.Min(100m, vrlPercent)));
                OnEditValueChanged();
            }
        }
    }

    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox vrcBox = new PictureBox { SizeMode = PictureBoxSizeMode.Normal };

        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit();
            // Only Zoom is honoured; every other PictureSizeMode shows the image unscaled from the
            // top left, while DevExpress also stretches or squeezes the image by mode.
            Properties.Changed += () => { vrcBox.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal; vrcBox.Invalidate(); };
            Host(vrcBox).Paint += (s, e) =>
            {
                if (vrcBox.Image == null && Properties.NullText.Length > 0)
                    TextRenderer.DrawText(e.Graphics, Properties.NullText, Font, vrcBox.ClientRectangle, SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            };
            Size = new Size(100, 96);
        }

        public RepositoryItemPictureEdit Properties { get; }
        public Image Image { get => vrcBox.Image; set { vrcBox.Image = value; OnEditValueChanged(); } }
        public override object EditValue { get => vrcBox.Image; set => Image = value as Image; }
    }
}

namespace DevExpress.XtraTab
{
    /// <summary>A tab page that can be hidden from its tab control (PageVisible) and shown again in place.</summary>
    public class XtraTabPage : TabPage
    {
        private TabControl vrcOwner;
        private int vrcIndex;
        private bool vrcVisible = true;

        public bool PageVisible
        {
            get => vrcVisible;
            set
            {
                if (vrcVisible == value) return;
                vrcVisible = value;
                if (!value && Parent is TabControl vrlTabs)
                {
                    vrcOwner = vrlTabs;
                    vrcIndex = vrlTabs.TabPages.IndexOf(this);
                    // Hiding removes the page from TabPages and remembers its tab control and
                    // index, so hidden pages drop out of the collection's count and indexes;
                    // DevExpress keeps a hidden page in TabPages and hides only its tab.
                    vrlTabs.TabPages.Remove(this);
                }
                else if (value && vrcOwner != null && Parent == null)
                {
                    // The page comes back at its old index, capped at the current count, so a page
                    // hidden at index 2 returns at index 1 if only one page is left. A page that
                    // was not in a tab control when hidden, or that has a parent again, is not
                    // reinserted.
                    vrcOwner.TabPages.Insert(Math.Min(vrcIndex, vrcOwner.TabPages.Count), this);
                }
            }
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage vrcPending;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                vrcPending = value;
                if (value != null && TabPages.Contains(value)) SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == vrcPending) SelectedTab = vrcPending;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { if (vrcPending != null && TabPages.Contains(vrcPending)) SelectedTab = vrcPending; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows error icons beside controls (a WinForms ErrorProvider) and tells whether any error is set.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider vrcProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, string> vrcErrors = new Dictionary<Control, string>();

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer vrpContainer) { vrpContainer?.Add(this); }

        public ContainerControl ContainerControl { get => vrcProvider.ContainerControl; set => vrcProvider.ContainerControl = value; }
        public bool HasErrors => vrcErrors.Values.Any(e => !string.IsNullOrEmpty(e));

        public void SetError(Control vrpControl, string vrpText)
        {
            vrcErrors[vrpControl] = vrpText ?? string.Empty;
            vrcProvider.SetError(vrpControl, vrpText ?? string.Empty);
        }

        public void ClearErrors()
        {
            foreach (var vrlControl in vrcErrors.Keys) vrcProvider.SetError(vrlControl, string.Empty);
            vrcErrors.Clear();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) vrcProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
