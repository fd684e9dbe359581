// Stand-in for the ERP's COM interop, written for this project from its callers: the ERP's document
// window and printing. Wyswietl shows the header and a grid of lines in a plain window; printing is a
// device: each page is written as a PNG into the print-out folder (App.config PrintOutFolder);
// DrukujDoPliku writes a PDF (the pages as images) or a text file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace InsERT
{
    internal static class Wydruk
    {
        private const int cncLinesPerPage = 50;
        private static readonly CultureInfo vrcCulture = CultureInfo.GetCultureInfo("pl-PL");

        private static string Text(object vrpValue)
        {
            if (vrpValue is DateTime vrlDate)
                return vrlDate.ToString("yyyy-MM-dd", vrcCulture);
            if (vrpValue is decimal vrlDecimal)
                return vrlDecimal.ToString("0.00##", vrcCulture);
            return Convert.ToString(vrpValue, vrcCulture) ?? "";
        }

        private static string Title(Dokument vrpDocument)
        {
            var vrlNumber = Text(vrpDocument.NumerPelny);
            return vrlNumber.Length > 0 ? vrlNumber : vrpDocument.Symbol + " (niezapisany)";
        }

        private static List<string> Header(Dokument d)
        {
            return new List<string>
            {
                Title(d),
                "Data wystawienia: " + Text(d.DataWystawienia) + "   Termin realizacji: " + Text(d.TerminRealizacji),
                "Kontrahent: " + Text(d.KontrahentId) + "   Odbiorca: " + Text(d.OdbiorcaId) + "   Kategoria: " + Text(d.KategoriaId),
                "Magazyn: " + Text(d.MagazynNadawczyId) + "   Magazyn odbiorczy: " + Text(d.MagazynOdbiorczyId) + "   Status: " + Text(d.StatusDokumentu),
                "Numer oryginalny: " + Text(d.NumerOryginalny) + "   Waluta: " + Text(d.WalutaSymbol) + " " + Text(d.WalutaKurs),
                "Wystawił: " + Text(d.Wystawil),
                "Uwagi: " + Text(d.Uwagi),
                "Wartość netto: " + Text(d.NetValue)
            };
        }

        private static readonly string[] vrcColumns = { "Lp", "Towar", "Opis", "Ilość", "Jm", "Cena netto", "Rabat %", "VAT", "Wartość netto" };

        private static object[] Row(Pozycja p)
        {
            return new object[] { p.Lp, p.UslugaJednorazowa ? p.UslJednNazwa : p.TowarId, p.Opis, p.IloscJm, p.Jm, p.CenaNettoPrzedRabatem, p.RabatProcent, p.VatId, p.NetValue };
        }

        /// <summary>Treść wydruku: nagłówek i tabela pozycji.</summary>
        private static List<string> Lines(Dokument vrpDocument, int vrpTemplate)
        {
            int[] vrlWidths = { 3, 8, 26, 10, 5, 11, 7, 4, 13 };
            string Format(object[] vrpCells) => string.Join(" ", vrpCells.Select((c, i) =>
            {
                var vrlText = Text(c);
                vrlText = vrlText.Length > vrlWidths[i] ? vrlText.Substring(0, vrlWidths[i]) : vrlText;
                return i == 1 || i == 2 || i == 4 ? vrlText.PadRight(vrlWidths[i]) : vrlText.PadLeft(vrlWidths[i]);
            }));
            var vrlLines = Header(vrpDocument);
            vrlLines.Add("");
            vrlLines.Add(Format(vrcColumns));
            vrlLines.Add(new string('-', vrlWidths.Sum() + vrlWidths.Length - 1));
            vrlLines.AddRange(vrpDocument.Lines.List.Select(p => Format(Row(p))));
            // The template id is only printed as a trailing line and every template gives the same
            // layout, whereas in the ERP the template chooses the print layout.
            if (vrpTemplate > 0)
                vrlLines.Add("Wzorzec wydruku: " + vrpTemplate);
            return vrlLines;
        }

        private static List<List<string>> Pages(Dokument vrpDocument, int vrpTemplate)
        {
            var vrlLines = Lines(vrpDocument, vrpTemplate);
            return Enumerable.Range(0, (vrlLines.Count + cncLinesPerPage - 1) / cncLinesPerPage)
                .Select(i => vrlLines.Skip(i * cncLinesPerPage).Take(cncLinesPerPage).ToList()).ToList();
        }

        /// <summary>Strona A4 (96 dpi).</summary>
        private static Bitmap Render(List<string> vrpLines, int vrpPage, int vrpPageCount)
        {
            var vrlBitmap = new Bitmap(794, 1123);
            using (var vrlGraphics = Graphics.FromImage(vrlBitmap))
            using (var vrlFont = new Font(FontFamily.GenericMonospace, 8f))
            {
                vrlGraphics.Clear(Color.White);
                for (int i = 0; i < vrpLines.Count; i++)
                    vrlGraphics.DrawString(vrpLines[i], vrlFont, Brushes.Black, 40, 40 + i * 20);
                vrlGraphics.DrawString("Strona " + vrpPage + "/" + vrpPageCount, vrlFont, Brushes.Black, 680, 1090);
            }
            return vrlBitmap;
        }

        /// <summary>Drukuje strony wg ustawień do folderu wydruków; z oknem podglądu, gdy pokazOkno.</summary>
        internal static void Print(Dokument vrpDocument, UstawieniaWydruku vrpSettings, bool vrpShowWindow)
        {
            if (!vrpSettings.DrukujDokumentGlowny)
                return;
            var vrlPages = Pages(vrpDocument, vrpSettings.WzorzecWydruku);
            int vrlFrom = Math.Max(1, vrpSettings.StronaOd);
            int vrlTo = vrpSettings.StronaDo > 0 ? Math.Min(vrpSettings.StronaDo, vrlPages.Count) : vrlPages.Count;
            var vrlImages = Enumerable.Range(vrlFrom, Math.Max(0, vrlTo - vrlFrom + 1))
                .Select(n => Tuple.Create(n, Render(vrlPages[n - 1], n, vrlPages.Count))).ToList();
            try
            {
                if (vrpShowWindow && !Preview(Title(vrpDocument), vrlImages.Select(t => t.Item2)))
                    return;
                var vrlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PrintOutFolder"] ?? "PrintOut");
                Directory.CreateDirectory(vrlFolder);
                var vrlName = string.Concat(Title(vrpDocument).Select(c => char.IsLetterOrDigit(c) ? c : '_')) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                for (int vrlCopy = 1; vrlCopy <= Math.Max(1, vrpSettings.IloscKopii); vrlCopy++)
                    foreach (var vrlImage in vrlImages)
                        vrlImage.Item2.Save(Path.Combine(vrlFolder, vrlName + "_k" + vrlCopy + "_s" + vrlImage.Item1 + ".png"), ImageFormat.Png);
            }
            finally
            {
                vrlImages.ForEach(t => t.Item2.Dispose());
            }
        }

        /// <summary>Zapisuje wydruk do pliku PDF albo tekstowego.</summary>
        internal static void ToFile(Dokument vrpDocument, int vrpTemplate, string vrpPath, TypPlikuEnum vrpType)
        {
            var vrlPages = Pages(vrpDocument, vrpTemplate);
            if (vrpType == TypPlikuEnum.gtaTypPlikuTekstowy)
                File.WriteAllLines(vrpPath, vrlPages.SelectMany(p => p), Encoding.UTF8);
            else if (vrpType == TypPlikuEnum.gtaTypPlikuTekstowyZNumeracjaStron)
                File.WriteAllLines(vrpPath, vrlPages.SelectMany((p, i) => p.Concat(new[] { "Strona " + (i + 1) + "/" + vrlPages.Count, "" })), Encoding.UTF8);
            else
                WritePdf(vrpPath, vrlPages.Select((p, i) => Render(p, i + 1, vrlPages.Count)).ToList());
        }

        /// <summary>PDF 1.4: każda strona to obraz JPEG na stronie A4.</summary>
        private static void WritePdf(string vrpPath, List<Bitmap> vrpPages)
        {
            var vrlOut = new MemoryStream();
            var vrlOffsets = new List<long>();
            void Write(string s)
            {
                var vrlBytes = Encoding.ASCII.GetBytes(s);
                vrlOut.Write(vrlBytes, 0, vrlBytes.Length);
            }
            void Obj(string vrpHead, byte[] vrpStream = null)
            {
                vrlOffsets.Add(vrlOut.Position);
                Write(vrlOffsets.Count + " 0 obj\n" + vrpHead + "\n");
                if (vrpStream != null)
                {
                    Write("stream\n");
                    vrlOut.Write(vrpStream, 0, vrpStream.Length);
                    Write("\nendstream\n");
                }
                Write("endobj\n");
            }
            Write("%PDF-1.4\n");
            Obj("<< /Type /Catalog /Pages 2 0 R >>");
            Obj("<< /Type /Pages /Kids [" + string.Join(" ", vrpPages.Select((p, i) => (3 + 3 * i) + " 0 R")) + "] /Count " + vrpPages.Count + " >>");
            for (int i = 0; i < vrpPages.Count; i++)
            {
                byte[] vrlJpeg;
                using (var vrlImage = new MemoryStream())
                {
                    vrpPages[i].Save(vrlImage, ImageFormat.Jpeg);
                    vrlJpeg = vrlImage.ToArray();
                }
                var vrlContent = Encoding.ASCII.GetBytes("q 595 0 0 842 0 0 cm /Im0 Do Q");
                Obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /XObject << /Im0 " + (5 + 3 * i) + " 0 R >> >> /Contents " + (4 + 3 * i) + " 0 R >>");
                Obj("<< /Length " + vrlContent.Length + " >>", vrlContent);
                Obj("<< /Type /XObject /Subtype /Image /Width " + vrpPages[i].Width + " /Height " + vrpPages[i].Height + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + vrlJpeg.Length + " >>", vrlJpeg);
                vrpPages[i].Dispose();
            }
            long vrlXref = vrlOut.Position;
            Write("xref\n0 " + (vrlOffsets.Count + 1) + "\n0000000000 65535 f \n");
            vrlOffsets.ForEach(o => Write(o.ToString("D10") + " 00000 n \n"));
            Write("trailer\n<< /Size " + (vrlOffsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + vrlXref + "\n%%EOF\n");
            File.WriteAllBytes(vrpPath, vrlOut.ToArray());
        }

        private static Form NewWindow(string vrpTitle, out FlowLayoutPanel vrpButtons)
        {
            var vrlForm = new Form { Text = vrpTitle, Width = 900, Height = 650, StartPosition = FormStartPosition.CenterScreen };
            vrpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var vrlClose = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel };
            vrpButtons.Controls.Add(vrlClose);
            vrlForm.CancelButton = vrlClose;
            vrlForm.Controls.Add(vrpButtons);
            return vrlForm;
        }

        /// <summary>Podgląd stron; true, gdy wybrano Drukuj.</summary>
        private static bool Preview(string vrpTitle, IEnumerable<Bitmap> vrpPages)
        {
            using (var vrlForm = NewWindow("Podgląd wydruku: " + vrpTitle, out var vrlButtons))
            {
                var vrlPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                foreach (var vrlPage in vrpPages)
                    vrlPanel.Controls.Add(new PictureBox { Image = vrlPage, SizeMode = PictureBoxSizeMode.AutoSize, BorderStyle = BorderStyle.FixedSingle });
                vrlButtons.Controls.Add(new Button { Text = "Drukuj", DialogResult = DialogResult.OK });
                vrlForm.Controls.Add(vrlPanel);
                vrlPanel.BringToFront();
                return vrlForm.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>Okno dokumentu: nagłówek i pozycje; poza podglądem można zmienić ilość i opis pozycji.</summary>
        internal static void ShowDocument(Dokument vrpDocument, bool vrpShowOnly)
        {
            using (var vrlForm = NewWindow("Dokument " + Title(vrpDocument), out var vrlButtons))
            {
                var vrlHeader = new TextBox { Dock = DockStyle.Top, Multiline = true, ReadOnly = true, Height = 130, Font = new Font(FontFamily.GenericMonospace, 9f), Text = string.Join(Environment.NewLine, Header(vrpDocument)) };
                var vrlGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = vrpShowOnly, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
                foreach (var vrlColumn in vrcColumns)
                    vrlGrid.Columns.Add(vrlColumn, vrlColumn);
                vrlGrid.Columns[3].ValueType = typeof(decimal);
                // Only the description and quantity columns can be edited and other header fields
                // are shown read-only, whereas the ERP's document window edits the whole document.
                for (int i = 0; i < vrlGrid.Columns.Count; i++)
                    vrlGrid.Columns[i].ReadOnly = vrpShowOnly || (i != 2 && i != 3);
                foreach (var vrlLine in vrpDocument.Lines.List)
                    vrlGrid.Rows.Add(Row(vrlLine));
                vrlForm.Controls.Add(vrlGrid);
                vrlForm.Controls.Add(vrlHeader);
                vrlGrid.BringToFront();
                if (!vrpShowOnly)
                    vrlButtons.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
                if (vrlForm.ShowDialog() != DialogResult.OK)
                    return;
                vrlGrid.EndEdit();
                for (int i = 0; i < vrpDocument.Lines.List.Count; i++)
                {
                    vrpDocument.Lines.List[i].Opis = vrlGrid.Rows[i].Cells[2].Value;
                    vrpDocument.Lines.List[i].IloscJm = vrlGrid.Rows[i].Cells[3].Value;
                }
                vrpDocument.Changed();
            }
        }
    }
}
