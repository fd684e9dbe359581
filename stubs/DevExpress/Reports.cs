// Stand-in for DevExpress written for this project: reports (bands and labels laid out on pages) and
// printing. The "printer" is a device that writes each page as a PNG into the print-out folder named by
// the appSettings key "PrintOutFolder" (default: "PrintOut" under the current directory); the preview
// shows the same pages in a plain window.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports
{
    public interface IReport { }
}

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public struct PaddingInfo
    {
        public PaddingInfo(int vrpLeft, int vrpRight, int vrpTop, int vrpBottom, float vrpDpi)
        {
            Left = vrpLeft; Right = vrpRight; Top = vrpTop; Bottom = vrpBottom; Dpi = vrpDpi;
        }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
        public float Dpi { get; }
    }

    /// <summary>One laid-out page: texts placed in inches, drawn on a bitmap at any resolution.</summary>
    public class Page
    {
        internal sealed class Text
        {
            public RectangleF Box, Inner;
            public string Value;
            public Font Font;
            public TextAlignment Alignment;
            public bool Wrap, Border;
        }

        internal Page(SizeF vrpSizeInches) { SizeInches = vrpSizeInches; }

        internal SizeF SizeInches { get; }
        internal List<Text> Texts { get; } = new List<Text>();

        internal Bitmap Render(float vrpDpi)
        {
            var vrlBitmap = new Bitmap((int)Math.Ceiling(SizeInches.Width * vrpDpi), (int)Math.Ceiling(SizeInches.Height * vrpDpi));
            vrlBitmap.SetResolution(vrpDpi, vrpDpi);
            using (var vrlGraphics = Graphics.FromImage(vrlBitmap))
            {
                vrlGraphics.Clear(Color.White);
                vrlGraphics.PageUnit = GraphicsUnit.Pixel;
                vrlGraphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                foreach (var vrlText in Texts)
                {
                    RectangleF Scale(RectangleF r) => new RectangleF(r.X * vrpDpi, r.Y * vrpDpi, r.Width * vrpDpi, r.Height * vrpDpi);
                    if (vrlText.Border)
                    {
                        var vrlBox = Scale(vrlText.Box);
                        vrlGraphics.DrawRectangle(Pens.Gray, vrlBox.X, vrlBox.Y, vrlBox.Width, vrlBox.Height);
                    }
                    int vrlAlign = (int)vrlText.Alignment;
                    using (var vrlFont = new Font(vrlText.Font.FontFamily, vrlText.Font.SizeInPoints * vrpDpi / 72f, vrlText.Font.Style, GraphicsUnit.Pixel))
                    using (var vrlFormat = new StringFormat
                    {
                        Alignment = (StringAlignment)(vrlAlign % 3),
                        LineAlignment = (StringAlignment)(vrlAlign / 3),
                        Trimming = StringTrimming.EllipsisCharacter,
                        FormatFlags = vrlText.Wrap ? 0 : StringFormatFlags.NoWrap
                    })
                        vrlGraphics.DrawString(vrlText.Value ?? string.Empty, vrlFont, Brushes.Black, Scale(vrlText.Inner), vrlFormat);
                }
            }
            return vrlBitmap;
        }
    }

    public class PageList : List<Page> { }

    /// <summary>Lays a table (captions, relative widths, cell texts) out on A4 landscape pages.</summary>
    internal static class PageLayout
    {
        internal static List<Page> Table(IList<string> vrpCaptions, IList<int> vrpWidths, IList<List<string>> vrpRows)
        {
            var vrlSize = new SizeF(11.69f, 8.27f);
            const float vrlMargin = 0.4f, vrlRowHeight = 0.22f;
            var vrlFont = new Font("Tahoma", 8f);
            var vrlBold = new Font("Tahoma", 8f, FontStyle.Bold);
            float vrlTotal = Math.Max(1, vrpWidths.Sum(w => Math.Max(1, w)));
            var vrlColumnWidths = vrpWidths.Select(w => Math.Max(1, w) / vrlTotal * (vrlSize.Width - 2 * vrlMargin)).ToList();
            int vrlPerPage = Math.Max(1, (int)((vrlSize.Height - 2 * vrlMargin) / vrlRowHeight) - 1);
            var vrlPages = new List<Page>();
            for (int vrlStart = 0; vrlStart == 0 || vrlStart < vrpRows.Count; vrlStart += vrlPerPage)
            {
                var vrlPage = new Page(vrlSize);
                void Row(IList<string> vrpCells, int vrpLine, Font vrpFont)
                {
                    float vrlX = vrlMargin;
                    for (int i = 0; i < vrlColumnWidths.Count; i++)
                    {
                        var vrlBox = new RectangleF(vrlX, vrlMargin + vrpLine * vrlRowHeight, vrlColumnWidths[i], vrlRowHeight);
                        vrlPage.Texts.Add(new Page.Text
                        {
                            Box = vrlBox, Inner = RectangleF.Inflate(vrlBox, -0.03f, 0), Value = i < vrpCells.Count ? vrpCells[i] : string.Empty,
                            Font = vrpFont, Alignment = TextAlignment.MiddleLeft, Border = true
                        });
                        vrlX += vrlColumnWidths[i];
                    }
                }
                Row(vrpCaptions, 0, vrlBold);
                for (int r = vrlStart; r < Math.Min(vrpRows.Count, vrlStart + vrlPerPage); r++) Row(vrpRows[r], r - vrlStart + 1, vrlFont);
                vrlPages.Add(vrlPage);
            }
            return vrlPages;
        }
    }

    /// <summary>The printer device: writes each page as a PNG file into the print-out folder.</summary>
    internal static class PrintOut
    {
        internal const float Dpi = 150f;
        private static int vrsJob;

        internal static string Folder
        {
            get
            {
                var vrlFolder = ConfigurationManager.AppSettings["PrintOutFolder"];
                if (string.IsNullOrWhiteSpace(vrlFolder)) vrlFolder = Path.Combine(Environment.CurrentDirectory, "PrintOut");
                return Path.GetFullPath(vrlFolder);
            }
        }

        internal static List<string> Write(IList<Page> vrpPages, string vrpDocument, string vrpPrinter)
        {
            var vrlFolder = Folder;
            Directory.CreateDirectory(vrlFolder);
            string vrlName = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref vrsJob):000}-{Safe(vrpDocument)}"
                             + (string.IsNullOrEmpty(vrpPrinter) ? string.Empty : "-" + Safe(vrpPrinter));
            var vrlFiles = new List<string>();
            for (int i = 0; i < vrpPages.Count; i++)
            {
                var vrlFile = Path.Combine(vrlFolder, $"{vrlName}-p{i + 1:000}.png");
                using (var vrlBitmap = vrpPages[i].Render(Dpi)) vrlBitmap.Save(vrlFile, ImageFormat.Png);
                vrlFiles.Add(vrlFile);
            }
            return vrlFiles;
        }

        private static string Safe(string vrpText)
            => new string(vrpText.Select(c => Path.GetInvalidFileNameChars().Contains(c) || char.IsWhiteSpace(c) ? '_' : c).ToArray());
    }

    /// <summary>A plain window listing the pages one under another, with print and close buttons.</summary>
    internal static class PreviewWindow
    {
        internal static void Show(IWin32Window vrpOwner, string vrpTitle, IList<Page> vrpPages, Action vrpPrint)
        {
            using (var vrlForm = new Form { Text = "Podgląd wydruku - " + vrpTitle, Size = new Size(960, 720), StartPosition = FormStartPosition.CenterParent, KeyPreview = true })
            {
                var vrlPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DarkGray };
                foreach (var vrlPage in vrpPages)
                    vrlPanel.Controls.Add(new PictureBox { Image = vrlPage.Render(96f), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(12), BorderStyle = BorderStyle.FixedSingle });
                var vrlBar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                if (vrpPrint != null) vrlBar.Items.Add("Drukuj", null, (s, e) => vrpPrint());
                vrlBar.Items.Add("Zamknij", null, (s, e) => vrlForm.Close());
                vrlBar.Items.Add(new ToolStripLabel($"Stron: {vrpPages.Count}"));
                vrlForm.Controls.Add(vrlPanel);
                vrlForm.Controls.Add(vrlBar);
                vrlForm.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) vrlForm.Close(); };
                vrlForm.ShowDialog(vrpOwner);
                foreach (PictureBox vrlBox in vrlPanel.Controls) vrlBox.Image?.Dispose();
            }
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    public class XRControl
    {
        public string Name { get; set; }
        public float Dpi { get; set; } = 100f;
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class XRControlCollection : List<XRControl> { }

    public class XRLabel : XRControl
    {
        public string Text { get; set; } = string.Empty;
        public Font Font { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100f, 23f);
        public bool Multiline { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
    }

    public class Band : XRControl
    {
        public float HeightF { get; set; } = 100f;
        public XRControlCollection Controls { get; } = new XRControlCollection();
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class BandCollection : List<Band> { }

    /// <summary>
    /// A report: CreateDocument raises BeforePrint and lays the bands' labels out on pages (margin bands on
    /// every page, the other bands one under another, moving on to a new page where the body is full).
    /// </summary>
    public class XtraReport : Component, IReport, ISupportInitialize
    {
        private static readonly Font vrsDefaultFont = new Font("Times New Roman", 9.75f);
        private bool vrcCreated;

        public BandCollection Bands { get; } = new BandCollection();
        public event PrintEventHandler BeforePrint;
        public float Dpi { get; set; } = 100f;
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public ReportUnit ReportUnit { get; set; }
        public string Version { get; set; }
        public string PrinterName { get; set; } = string.Empty;
        public PageList Pages { get; } = new PageList();

        private float UnitsPerInch => ReportUnit == ReportUnit.TenthsOfAMillimeter ? 254f : 100f;

        public void CreateDocument()
        {
            BeforePrint?.Invoke(this, new PrintEventArgs());
            Pages.Clear();
            Pages.AddRange(LayOut());
            vrcCreated = true;
        }

        internal void EnsureDocument()
        {
            if (!vrcCreated) CreateDocument();
        }

        private SizeF PageSize()
        {
            if (PageWidth > 0 && PageHeight > 0) return new SizeF(PageWidth, PageHeight);
            // Only A5 and Letter get their own sizes here; any other PaperKind, such as Legal or
            // A3, is laid out as A4 (8.27 by 11.69 inches, swapped when Landscape), whereas
            // DevExpress uses the size of the chosen paper.
            var vrlInches = PaperKind == PaperKind.A5 ? new SizeF(5.83f, 8.27f)
                : PaperKind == PaperKind.Letter ? new SizeF(8.5f, 11f) : new SizeF(8.27f, 11.69f);
            if (Landscape) vrlInches = new SizeF(vrlInches.Height, vrlInches.Width);
            return new SizeF(vrlInches.Width * UnitsPerInch, vrlInches.Height * UnitsPerInch);
        }

        private List<Page> LayOut()
        {
            float vrlUnit = UnitsPerInch;
            var vrlSize = PageSize();
            float vrlTop = Margins.Top, vrlBottom = Margins.Bottom, vrlLeft = Margins.Left;
            float vrlBody = Math.Max(1f, vrlSize.Height - vrlTop - vrlBottom);
            var vrlPages = new List<Page>();
            Page GetPage(int vrpIndex)
            {
                while (vrlPages.Count <= vrpIndex) vrlPages.Add(new Page(new SizeF(vrlSize.Width / vrlUnit, vrlSize.Height / vrlUnit)));
                return vrlPages[vrpIndex];
            }
            GetPage(0);

            float vrlFlow = 0f;
            foreach (var vrlBand in Bands.Where(b => !(b is TopMarginBand) && !(b is BottomMarginBand)))
            {
                float vrlBandHeight = vrlBand.HeightF;
                // Only XRLabel controls are laid out, and any other control in a band is skipped,
                // while DevExpress renders every control of a band.
                foreach (var vrlLabel in vrlBand.Controls.OfType<XRLabel>())
                {
                    float vrlY = vrlFlow + vrlLabel.LocationFloat.Y, vrlHeight = vrlLabel.SizeF.Height;
                    int vrlPage = (int)(vrlY / vrlBody);
                    float vrlOnPage = vrlY - vrlPage * vrlBody;
                    if (vrlOnPage + vrlHeight > vrlBody && vrlHeight <= vrlBody) { vrlPage++; vrlOnPage = 0f; }
                    Place(GetPage(vrlPage), vrlLabel, vrlLeft, vrlTop + vrlOnPage);
                    vrlBandHeight = Math.Max(vrlBandHeight, vrlLabel.LocationFloat.Y + vrlHeight);
                }
                vrlFlow += vrlBandHeight;
            }
            foreach (var vrlPage in vrlPages)
            {
                foreach (var vrlLabel in Bands.OfType<TopMarginBand>().SelectMany(b => b.Controls.OfType<XRLabel>()))
                    Place(vrlPage, vrlLabel, vrlLeft, 0f);
                foreach (var vrlLabel in Bands.OfType<BottomMarginBand>().SelectMany(b => b.Controls.OfType<XRLabel>()))
                    Place(vrlPage, vrlLabel, vrlLeft, vrlSize.Height - vrlBottom);
            }
            return vrlPages;
        }

        private void Place(Page vrpPage, XRLabel vrpLabel, float vrpX, float vrpY)
        {
            float vrlUnit = UnitsPerInch;
            var vrlBox = new RectangleF((vrpX + vrpLabel.LocationFloat.X) / vrlUnit, (vrpY + vrpLabel.LocationFloat.Y) / vrlUnit,
                vrpLabel.SizeF.Width / vrlUnit, vrpLabel.SizeF.Height / vrlUnit);
            var vrlPadding = vrpLabel.Padding;
            float vrlPaddingDpi = vrlPadding.Dpi > 0 ? vrlPadding.Dpi : 100f;
            var vrlInner = RectangleF.FromLTRB(vrlBox.Left + vrlPadding.Left / vrlPaddingDpi, vrlBox.Top + vrlPadding.Top / vrlPaddingDpi,
                vrlBox.Right - vrlPadding.Right / vrlPaddingDpi, vrlBox.Bottom - vrlPadding.Bottom / vrlPaddingDpi);
            vrpPage.Texts.Add(new Page.Text
            {
                Box = vrlBox, Inner = vrlInner, Value = vrpLabel.Text, Font = vrpLabel.Font ?? vrsDefaultFont,
                Alignment = vrpLabel.TextAlignment, Wrap = true
            });
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Prints a report on the print-out device (PNG files) or shows its pages in a preview window.</summary>
    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport vrcReport;

        public ReportPrintTool(IReport vrpReport)
        {
            vrcReport = vrpReport as XtraReport ?? throw new ArgumentException("Raport musi być typu XtraReport.", nameof(vrpReport));
        }

        /// <summary>
        /// The asynchronous-creation flag is ignored in this stub, so the document is always built
        /// on the calling thread when first printed or previewed, while DevExpress uses the flag to
        /// decide whether to create the document in the background.
        /// </summary>
        public ReportPrintTool(XtraReport vrpReport, bool vrpUseAsyncDocumentCreation) : this(vrpReport) { }

        public void Print() => Print(vrcReport.PrinterName);

        /// <summary>
        /// The printer name only becomes part of the PNG file names and no print queue is
        /// contacted, unlike DevExpress, which sends the pages to the named printer.
        /// </summary>
        public void Print(string vrpPrinterName)
        {
            vrcReport.EnsureDocument();
            PrintOut.Write(vrcReport.Pages, vrcReport.GetType().Name, vrpPrinterName);
        }

        public void ShowPreviewDialog()
        {
            vrcReport.EnsureDocument();
            PreviewWindow.Show(null, vrcReport.GetType().Name, vrcReport.Pages, Print);
        }

        public void Dispose() { }
    }
}
