// Stand-in for DevExpress written for this project: DevExpress.Utils, .Data and .LookAndFeel types the
// code calls (appearance, formats, tool tips). Written from the project's callers over plain WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipAnchor { Default }
    public enum Trimming { Default, EllipsisCharacter }
    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>Colours and font of a control; the owner applies them when <see cref="Changed"/> fires.</summary>
    public class AppearanceObject
    {
        private Color vrcBack = Color.Empty, vrcFore = Color.Empty, vrcBorder = Color.Empty;
        private Font vrcFont;
        internal event Action Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public Color BackColor { get => vrcBack; set { vrcBack = value; Options.UseBackColor = true; } }
        public Color ForeColor { get => vrcFore; set { vrcFore = value; Options.UseForeColor = true; } }
        public Color BorderColor { get => vrcBorder; set { vrcBorder = value; Options.UseBorderColor = true; } }
        public Font Font { get => vrcFont; set { vrcFont = value; Options.UseFont = true; } }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        internal void OnChanged() => Changed?.Invoke();

        internal void ApplyTo(Control vrpControl)
        {
            // Only font, fore colour and back colour reach the control. BorderColor and
            // TextOptions are stored but never applied here, whereas DevExpress editors draw with
            // them.
            if (Options.UseFont && vrcFont != null) vrpControl.Font = vrcFont;
            if (Options.UseForeColor && !vrcFore.IsEmpty) vrpControl.ForeColor = vrcFore;
            if (Options.UseBackColor && !vrcBack.IsEmpty)
            {
                try { vrpControl.BackColor = vrcBack; }
                catch (ArgumentException) { vrpControl.BackColor = Color.Empty; }
            }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class AppearanceOptions
    {
        private readonly AppearanceObject vrcOwner;
        private bool vrcBack, vrcFore, vrcFont, vrcText, vrcBorder;
        internal AppearanceOptions(AppearanceObject vrpOwner) { vrcOwner = vrpOwner; }
        public bool UseBackColor { get => vrcBack; set { vrcBack = value; vrcOwner.OnChanged(); } }
        public bool UseForeColor { get => vrcFore; set { vrcFore = value; vrcOwner.OnChanged(); } }
        public bool UseFont { get => vrcFont; set { vrcFont = value; vrcOwner.OnChanged(); } }
        public bool UseTextOptions { get => vrcText; set { vrcText = value; vrcOwner.OnChanged(); } }
        public bool UseBorderColor { get => vrcBorder; set { vrcBorder = value; vrcOwner.OnChanged(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject vrcOwner;
        private HorzAlignment vrcAlign;
        private Trimming vrcTrim;
        private WordWrap vrcWrap;
        internal TextOptions(AppearanceObject vrpOwner) { vrcOwner = vrpOwner; }
        public HorzAlignment HAlignment { get => vrcAlign; set { vrcAlign = value; vrcOwner.OnChanged(); } }
        public Trimming Trimming { get => vrcTrim; set { vrcTrim = value; vrcOwner.OnChanged(); } }
        public WordWrap WordWrap { get => vrcWrap; set { vrcWrap = value; vrcOwner.OnChanged(); } }
    }

    /// <summary>How a grid column turns a value into text.</summary>
    public class FormatInfo
    {
        internal event Action Changed;
        private FormatType vrcType;
        private string vrcFormat = string.Empty;
        public FormatType FormatType { get => vrcType; set { vrcType = value; Changed?.Invoke(); } }
        public string FormatString { get => vrcFormat; set { vrcFormat = value ?? string.Empty; Changed?.Invoke(); } }

        internal string Format(object vrpValue)
        {
            if (vrpValue == null || vrpValue is DBNull) return string.Empty;
            if (vrcType != FormatType.None && vrcFormat.Length > 0)
            {
                try
                {
                    if (vrcFormat.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, vrcFormat, vrpValue);
                    if (vrpValue is IFormattable vrlFormattable) return vrlFormattable.ToString(vrcFormat, CultureInfo.CurrentCulture);
                }
                catch (FormatException) { }
            }
            if (vrpValue is DateTime vrlDate) return vrlDate.ToString("d", CultureInfo.CurrentCulture);
            return Convert.ToString(vrpValue, CultureInfo.CurrentCulture);
        }
    }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is discarded and the shortcut holds nothing, unlike the DevExpress KeyShortcut,
        /// which keeps it in its Key property.
        /// </summary>
        public KeyShortcut(Keys vrpKey) { }
    }

    public struct PointFloat
    {
        public PointFloat(float vrpX, float vrpY) { X = vrpX; Y = vrpY; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class ImageCollection
    {
        public List<Image> Images { get; } = new List<Image>();
        public void AddImage(Image vrpImage) => Images.Add(vrpImage);
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object vrpObject, string vrpText) { Object = vrpObject; Text = vrpText; }
        public object Object { get; }
        public string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control vrpControl, Point vrpPosition)
        {
            SelectedControl = vrpControl;
            ControlMousePosition = vrpPosition;
        }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks its owner, on each mouse move over an attached control, what tip to show, and shows it.</summary>
    public class ToolTipController : Component
    {
        private ToolTip vrcTip;
        private object vrcShownObject;
        private Control vrcShownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer vrpContainer) { vrpContainer?.Add(this); }

        public int InitialDelay { get; set; } = 500;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Attach(Control vrpControl)
        {
            vrpControl.MouseMove += OnMouseMove;
            vrpControl.MouseLeave += OnMouseLeave;
        }

        internal void Detach(Control vrpControl)
        {
            vrpControl.MouseMove -= OnMouseMove;
            vrpControl.MouseLeave -= OnMouseLeave;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            var vrlControl = (Control)sender;
            var vrlArgs = new ToolTipControllerGetActiveObjectInfoEventArgs(vrlControl, e.Location);
            GetActiveObjectInfo?.Invoke(this, vrlArgs);
            if (vrlArgs.Info == null || string.IsNullOrEmpty(vrlArgs.Info.Text))
            {
                HideTip();
                return;
            }
            if (vrcShownOn == vrlControl && Equals(vrlArgs.Info.Object, vrcShownObject)) return;
            vrcTip = vrcTip ?? new ToolTip();
            vrcTip.InitialDelay = InitialDelay;
            vrcShownObject = vrlArgs.Info.Object;
            vrcShownOn = vrlControl;
            vrcTip.Show(vrlArgs.Info.Text, vrlControl, e.X + 12, e.Y + 18, 5000);
        }

        private void OnMouseLeave(object sender, EventArgs e) => HideTip();

        private void HideTip()
        {
            if (vrcShownOn != null && vrcTip != null) vrcTip.Hide(vrcShownOn);
            vrcShownOn = null;
            vrcShownObject = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) vrcTip?.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What an editor's MenuManager can be (the bar manager).</summary>
    public interface IDXMenuManager { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public class CurrencyDataController
    {
        /// <summary>
        /// The value is only stored and nothing in this stub reads it. DevExpress uses it to switch
        /// off its cross-thread data-access checks.
        /// </summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Only the two flat styles exist here; the DevExpress enum also has Style3D, Office2003 and
    /// Skin.
    /// </summary>
    public enum LookAndFeelStyle { Flat, UltraFlat }

    public class UserLookAndFeel
    {
        private LookAndFeelStyle vrcStyle;
        private bool vrcUseDefault = true;
        internal event Action Changed;
        public LookAndFeelStyle Style { get => vrcStyle; set { vrcStyle = value; Changed?.Invoke(); } }
        public bool UseDefaultLookAndFeel { get => vrcUseDefault; set { vrcUseDefault = value; Changed?.Invoke(); } }
    }
}
