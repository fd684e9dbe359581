// Stand-in for the ERP's COM interop, written for this project from its callers: a document of the
// session with its lines. Wczytaj reads the header and lines from dok_Dokument / dok_Pozycja
// (ErpSchema.sql); new documents get their number and identifier when saved into the session.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

namespace InsERT
{
    internal sealed class Dokument : SuDokument
    {
        /// <summary>Symbol and own-field object type (numbering of the code's E_ExtendedOwnFieldType) of each dok_Typ.</summary>
        private static readonly Dictionary<int, Tuple<string, int>> vrcKinds = new Dictionary<int, Tuple<string, int>>
        {
            { 1, Tuple.Create("FZ", -1) }, { 2, Tuple.Create("FS", -2) }, { 5, Tuple.Create("KFZ", -38) },
            { 6, Tuple.Create("KFS", -26) }, { 9, Tuple.Create("MM", -27) }, { 10, Tuple.Create("PZ", -3) },
            { 11, Tuple.Create("WZ", -4) }, { 12, Tuple.Create("PW", -5) }, { 13, Tuple.Create("RW", -6) },
            { 14, Tuple.Create("ZW", 0) }, { 15, Tuple.Create("ZD", -7) }, { 16, Tuple.Create("ZK", -8) },
            { 21, Tuple.Create("PA", -9) }, { 29, Tuple.Create("IW", -25) }
        };

        private readonly Sesja vrcSession;
        private readonly string vrcSymbol;
        private Dictionary<string, object> vrcOwnFields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private object vrcCategory;
        private bool vrcNew;

        internal Dokument(Sesja vrpSession, int vrpType, int vrpSubtype, string vrpSymbol)
        {
            vrcSession = vrpSession;
            Typ = vrpType;
            Podtyp = vrpSubtype;
            vrcSymbol = vrpSymbol ?? (vrcKinds.TryGetValue(vrpType, out var vrlKind) ? vrlKind.Item1 : "D" + vrpType);
            vrcNew = true;
            NumerPelny = "";
            DataWystawienia = DateTime.Today;
            StatusDokumentu = (int)SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWywolany;
            MagazynNadawczyId = vrpSession.MagazynId;
            Lines = new Pozycje(this);
        }

        public object Identyfikator { get; private set; }
        public int Typ { get; }
        public int Podtyp { get; }
        public int ObiektId => vrcKinds.TryGetValue(Typ, out var vrlKind) ? vrlKind.Item2 : 0;
        public object NumerPelny { get; private set; }
        public object NumerOryginalny { get; set; }
        public object DataWystawienia { get; set; }
        public object TerminRealizacji { get; set; }
        public object KategoriaId { get => vrcCategory; set => vrcCategory = value is DBNull ? null : value; }
        public object Wystawil { get; set; }
        public object Uwagi { get; set; }
        public object KontrahentId { get; set; }
        public object OdbiorcaId { get; set; }
        public object StatusDokumentu { get; set; }
        public int[] DokumentyZrodlowe { get; private set; } = new int[0];
        public object MagazynNadawczyId { get; private set; }
        public object MagazynOdbiorczyId { get; set; }
        public object WalutaSymbol { get; set; } = "PLN";
        public object WalutaKurs { get; set; } = 1m;
        public object WalutaDataKursu { get; set; }
        public bool AutoPrzeliczanie { get; set; } = true;
        internal Pozycje Lines { get; private set; }
        public SuPozycje Pozycje => Lines;
        /// <summary>Wartość netto z ostatniego przeliczenia.</summary>
        internal decimal NetValue { get; private set; }
        internal string Symbol => vrcSymbol;

        [IndexerName("PoleWlasne")]
        public object this[string nazwa]
        {
            get => vrcOwnFields.TryGetValue(nazwa, out var vrlValue) ? vrlValue : null;
            set => vrcOwnFields[nazwa] = value;
        }

        public void Wyswietl(bool tylkoPodglad) => Wydruk.ShowDocument(this, tylkoPodglad);

        public void ZapiszSymulacja()
        {
            vrcSession.Check(this);
            if (Lines.Liczba == 0)
                throw new InvalidOperationException("Dokument " + vrcSymbol + " nie zawiera pozycji.");
        }

        public void Zapisz()
        {
            ZapiszSymulacja();
            if (Identyfikator == null || Lines.List.Any(p => p.Id == null))
            {
                using (var vrlConnection = vrcSession.Open())
                using (var vrlCommand = new SqlCommand("SELECT (SELECT MAX(dok_Id) FROM dok_Dokument), (SELECT MAX(ob_Id) FROM dok_Pozycja), (SELECT COUNT(*) FROM dok_Dokument WHERE dok_Typ = @typ)", vrlConnection))
                {
                    vrlCommand.Parameters.AddWithValue("@typ", Typ);
                    using (var vrlReader = vrlCommand.ExecuteReader())
                    {
                        vrlReader.Read();
                        vrcSession.LastDocumentId = Math.Max(vrcSession.LastDocumentId, Int(vrlReader[0]));
                        vrcSession.LastLineId = Math.Max(vrcSession.LastLineId, Int(vrlReader[1]));
                        if (Identyfikator == null)
                        {
                            int vrlNumber = Int(vrlReader[2]) + 1 + vrcSession.Saved.Values.Count(d => d.vrcNew && d.Typ == Typ);
                            Identyfikator = ++vrcSession.LastDocumentId;
                            NumerPelny = vrcSymbol + " " + vrlNumber + "/" + Convert.ToDateTime(DataWystawienia).Year;
                        }
                    }
                }
                foreach (var vrlLine in Lines.List.Where(p => p.Id == null))
                    vrlLine.Id = ++vrcSession.LastLineId;
            }
            if (AutoPrzeliczanie)
                Przelicz();
            vrcSession.Saved[(int)Identyfikator] = Copy();
        }

        /// <summary>Usuwa dokument z sesji (parametru stand-in nie rozróżnia).</summary>
        public void Usun(bool parametr)
        {
            vrcSession.Check(this);
            if (Identyfikator == null)
                return;
            vrcSession.Saved.Remove((int)Identyfikator);
            if (!vrcNew)
                vrcSession.Deleted.Add((int)Identyfikator);
        }

        /// <summary>Przenosi kontrahenta, odbiorcę i pozycje dokumentu źródłowego i dopisuje go do źródeł.</summary>
        public void NaPodstawie(int dokumentId)
        {
            var vrlSource = ((DokumentyManager)vrcSession.SuDokumentyManager).Load(dokumentId)
                ?? throw new ArgumentException("Nie ma dokumentu o identyfikatorze " + dokumentId + ".");
            KontrahentId = KontrahentId ?? vrlSource.KontrahentId;
            OdbiorcaId = OdbiorcaId ?? vrlSource.OdbiorcaId;
            Lines.CopyFrom(vrlSource.Lines);
            DokumentyZrodlowe = DokumentyZrodlowe.Concat(new[] { dokumentId }).ToArray();
        }

        public void Przelicz() => NetValue = Lines.List.Sum(p => p.NetValue);

        internal void Changed()
        {
            if (AutoPrzeliczanie)
                Przelicz();
        }

        public void Drukuj(bool pokazOkno) => Wydruk.Print(this, PodajUstawieniaDrukowania(0), pokazOkno);

        public UstawieniaWydruku PodajUstawieniaDrukowania(int wzorzecId) => new UstawieniaDruku { WzorzecWydruku = wzorzecId };

        public void DrukujWgUstawien(UstawieniaWydruku ustawienia) => Wydruk.Print(this, ustawienia, false);

        public void DrukujDoPliku(string sciezka, TypPlikuEnum typ) => Wydruk.ToFile(this, 0, sciezka, typ);

        public void DrukujDoPlikuWgWzorca(int wzorzecId, string sciezka, TypPlikuEnum typ) => Wydruk.ToFile(this, wzorzecId, sciezka, typ);

        internal Dokument Copy()
        {
            var vrlCopy = (Dokument)MemberwiseClone();
            vrlCopy.vrcOwnFields = new Dictionary<string, object>(vrcOwnFields, StringComparer.OrdinalIgnoreCase);
            vrlCopy.DokumentyZrodlowe = (int[])DokumentyZrodlowe.Clone();
            vrlCopy.Lines = new Pozycje(vrlCopy);
            vrlCopy.Lines.CopyFrom(Lines, true);
            return vrlCopy;
        }

        internal static object Nullable(object vrpValue) => vrpValue is DBNull ? null : vrpValue;

        internal static int Int(object vrpValue) => vrpValue is DBNull || vrpValue == null ? 0 : Convert.ToInt32(vrpValue);

        /// <summary>Nagłówek, pozycje i dokumenty źródłowe dokumentu z bazy; null, gdy go nie ma.</summary>
        internal static Dokument Read(Sesja vrpSession, SqlConnection vrpConnection, int vrpId)
        {
            Dokument vrlDocument;
            using (var vrlCommand = new SqlCommand("SELECT dok_Typ, dok_Podtyp, dok_NrPelny, dok_NrOryginalny, dok_DataWyst, dok_TerminRealizacji, dok_KatId, dok_Wystawil, dok_Uwagi, dok_PlatnikId, dok_OdbiorcaId, dok_Status, dok_MagId, dok_MagOdbiorczyId, dok_Waluta, dok_WalutaKurs, dok_WalutaDataKursu FROM dok_Dokument WHERE dok_Id = @id", vrpConnection))
            {
                vrlCommand.Parameters.AddWithValue("@id", vrpId);
                using (var vrlReader = vrlCommand.ExecuteReader())
                {
                    if (!vrlReader.Read())
                        return null;
                    object F(int i) => Nullable(vrlReader[i]);
                    vrlDocument = new Dokument(vrpSession, Int(vrlReader[0]), Int(vrlReader[1]), null)
                    {
                        vrcNew = false, Identyfikator = vrpId, NumerPelny = F(2) ?? "", NumerOryginalny = F(3),
                        DataWystawienia = F(4), TerminRealizacji = F(5), KategoriaId = F(6), Wystawil = F(7), Uwagi = F(8),
                        KontrahentId = F(9), OdbiorcaId = F(10), StatusDokumentu = F(11), MagazynNadawczyId = F(12),
                        MagazynOdbiorczyId = F(13), WalutaSymbol = F(14), WalutaKurs = F(15), WalutaDataKursu = F(16)
                    };
                }
            }
            using (var vrlCommand = new SqlCommand("SELECT ob_Id, ob_TowId, ob_Opis, ob_Ilosc, ob_Jm, ob_CenaNetto, ob_Rabat, ob_VatId, ob_Termin, ob_UslJednNazwa FROM dok_Pozycja WHERE ob_DokId = @id ORDER BY ob_Id", vrpConnection))
            {
                vrlCommand.Parameters.AddWithValue("@id", vrpId);
                using (var vrlReader = vrlCommand.ExecuteReader())
                    while (vrlReader.Read())
                    {
                        object F(int i) => Nullable(vrlReader[i]);
                        vrlDocument.Lines.List.Add(new Pozycja(vrlDocument.Lines, F(1))
                        {
                            Id = F(0), Opis = F(2), IloscJm = F(3), Jm = F(4), CenaNettoPrzedRabatem = F(5),
                            RabatProcent = F(6), VatId = F(7), Termin = F(8), UslJednNazwa = F(9)
                        });
                    }
            }
            using (var vrlCommand = new SqlCommand("SELECT dok_Id FROM dok_Dokument WHERE dok_DoDokId = @id ORDER BY dok_Id", vrpConnection))
            {
                vrlCommand.Parameters.AddWithValue("@id", vrpId);
                var vrlSources = new List<int>();
                using (var vrlReader = vrlCommand.ExecuteReader())
                    while (vrlReader.Read())
                        vrlSources.Add(Int(vrlReader[0]));
                vrlDocument.DokumentyZrodlowe = vrlSources.ToArray();
            }
            vrlDocument.Przelicz();
            return vrlDocument;
        }
    }

    /// <summary>Pozycje dokumentu albo oferty (indeksy od 1).</summary>
    internal sealed class Pozycje : SuPozycje
    {
        private readonly Dokument vrcDocument;
        internal readonly List<Pozycja> List = new List<Pozycja>();

        internal Pozycje(Dokument vrpDocument)
        {
            vrcDocument = vrpDocument;
        }

        public object this[int idx] => idx >= 1 && idx <= List.Count ? List[idx - 1] : null;

        public int Liczba => List.Count;

        /// <summary>Dodaje pozycję towaru o podanym identyfikatorze.</summary>
        public object Dodaj(object Val)
        {
            var vrlLine = new Pozycja(this, Val == Type.Missing ? null : Val);
            List.Add(vrlLine);
            Changed();
            return vrlLine;
        }

        internal void Remove(Pozycja vrpLine)
        {
            List.Remove(vrpLine);
            Changed();
        }

        /// <summary>Dopisuje kopie pozycji; bez identyfikatorów, gdy to pozycje innego dokumentu.</summary>
        internal void CopyFrom(Pozycje vrpSource, bool vrpKeepIds = false)
        {
            foreach (var vrlLine in vrpSource.List)
                List.Add(vrlLine.Copy(this, vrpKeepIds));
            Changed();
        }

        private void Changed() => vrcDocument?.Changed();
    }

    /// <summary>Pozycja dokumentu; ta sama klasa służy za pozycję korekty.</summary>
    internal sealed class Pozycja : SuPozycja, SuPozycjaKorekty
    {
        private Pozycje vrcOwner;
        private Dictionary<string, object> vrcOwnFields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal Pozycja(Pozycje vrpOwner, object vrpProductId)
        {
            vrcOwner = vrpOwner;
            TowarId = vrpProductId;
        }

        public object Lp => vrcOwner.List.IndexOf(this) + 1;
        public object TowarId { get; }
        public object IloscJm { get; set; }
        public object Jm { get; set; }
        public object CenaNettoPrzedRabatem { get; set; }
        public object RabatProcent { get; set; }
        public object VatId { get; set; }
        public object Opis { get; set; }
        public object Termin { get; set; }
        public object Id { get; internal set; }
        /// <summary>Pozycja bez towaru jest usługą jednorazową.</summary>
        public bool UslugaJednorazowa => TowarId == null;
        public object UslJednNazwa { get; set; }

        [IndexerName("PoleWlasne")]
        public object this[string bstrNazwa]
        {
            get => vrcOwnFields.TryGetValue(bstrNazwa, out var vrlValue) ? vrlValue : null;
            set => vrcOwnFields[bstrNazwa] = value;
        }

        public void Usun() => vrcOwner.Remove(this);

        internal decimal NetValue => Dec(IloscJm) * Dec(CenaNettoPrzedRabatem) * (1 - Dec(RabatProcent) / 100);

        private static decimal Dec(object vrpValue) => vrpValue == null ? 0 : Convert.ToDecimal(vrpValue);

        internal Pozycja Copy(Pozycje vrpOwner, bool vrpKeepId)
        {
            var vrlCopy = (Pozycja)MemberwiseClone();
            vrlCopy.vrcOwner = vrpOwner;
            vrlCopy.vrcOwnFields = new Dictionary<string, object>(vrcOwnFields, StringComparer.OrdinalIgnoreCase);
            if (!vrpKeepId)
                vrlCopy.Id = null;
            return vrlCopy;
        }
    }

    /// <summary>Ustawienia wydruku zwracane przez PodajUstawieniaDrukowania.</summary>
    internal sealed class UstawieniaDruku : UstawieniaWydruku
    {
        public int IloscKopii { get; set; } = 1;
        public int StronaOd { get; set; } = 1;
        public int StronaDo { get; set; }
        public int WzorzecWydruku { get; set; }
        public bool DrukujDokumentGlowny { get; set; } = true;
    }
}
