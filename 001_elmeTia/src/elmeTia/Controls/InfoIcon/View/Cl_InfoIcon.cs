/*
 * A small control that shows a tooltip on hover and draws itself as an info badge. Its transparent
 * background lets the parent show through. On mouse enter, the tooltip's title and text are
 * refreshed from InfoTitle and InfoText, so changes made after creation take effect. Without a
 * background image, OnPaint draws a filled circle with a centred bold "i".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace elmeTia.Controls.InfoIcon.View
{
    /// <summary>
    /// Ikona informacji: po najechaniu myszą pokazuje dymek z tytułem (InfoTitle) i opisem (InfoText).
    /// Bez obrazka tła rysuje znak "i".
    /// </summary>
    public class Cl_InfoIcon : Control
    {
        /// <summary>
        /// The tooltip stays visible for 20 seconds and is owned and disposed by this control.
        /// </summary>
        private readonly ToolTip vrcTip = new ToolTip { ToolTipIcon = ToolTipIcon.Info, AutoPopDelay = 20000 };

        public Cl_InfoIcon()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Size = new Size(22, 16);
            Cursor = Cursors.Help;
        }

        public string InfoText { get; set; } = string.Empty;

        public string InfoTitle { get; set; } = string.Empty;

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            vrcTip.ToolTipTitle = InfoTitle ?? string.Empty;
            // When InfoText is empty, the title is shown as the body so the tooltip is not blank.
            vrcTip.SetToolTip(this, string.IsNullOrEmpty(InfoText) ? InfoTitle : InfoText);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BackgroundImage != null) return;
            // At the default 22×16 size, the circle is 14 pixels wide at (4,1), centred and
            // leaving a one-pixel border.
            int vrlSize = Math.Min(Width, Height) - 2;
            var vrlCircle = new Rectangle((Width - vrlSize) / 2, (Height - vrlSize) / 2, vrlSize, vrlSize);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillEllipse(Brushes.SteelBlue, vrlCircle);
            using (var vrlFont = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, "i", vrlFont, vrlCircle, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) vrcTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
