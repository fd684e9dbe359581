// Stand-in for the ERP's COM interop, written for this project from its callers: a document of the
// session with its lines. Wczytaj reads the header, lines and own fields from dok_Dokument / dok_Pozycja /
// pwd_WartoscPola (ErpSchema.sql); Zapisz writes them there, a new document with its identifier and number.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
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

        internal Dokument(Sesja vrpSession, int vrpType, int vrpSubtype, string vrpSymbol)
        {
            vrcSession = vrpSession;
            Typ = vrpType;
            Podtyp = vrpSubtype;
            vrcSymbol = vrpSymbol ?? (vrcKinds.TryGetValue(vrpType, out var vrlKind) ? vrlKind.Item1 : "D" + vrpType);
            NumerPelny = "";
            DataWystawienia = DateTime.Today;
            StatusDokumentu = (int)SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWywolany;
            MagazynNadawczyId = vrpSession.MagazynId;
            Lines = new Pozycje(this, vrpSession);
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

        /// <summary>
        /// Zapisuje nagłówek, pozycje i pola własne w bazie. Nowy dokument dostaje kolejny identyfikator i kolejny
        /// numer swojego symbolu w roku wystawienia; dokumenty źródłowe wskazują na niego (dok_DoDokId).
        /// </summary>
        public void Zapisz()
        {
            ZapiszSymulacja();
            if (AutoPrzeliczanie)
                Przelicz();
            using (var vrlConnection = vrcSession.Open())
            {
                if (Identyfikator == null)
                {
                    int vrlYear = Convert.ToDateTime(DataWystawienia).Year;
                    int vrlNumber = Int(Sesja.Sql(vrlConnection, "SELECT ISNULL(MAX(dok_Nr), 0) + 1 FROM dok_Dokument WHERE dok_Typ = @p0 AND YEAR(dok_DataWyst) = @p1 AND dok_NrPelny LIKE @p2",
                        Typ, vrlYear, vrcSymbol + " %"));
                    Identyfikator = Int(Sesja.Sql(vrlConnection, "SELECT ISNULL(MAX(dok_Id), 0) + 1 FROM dok_Dokument"));
                    NumerPelny = vrcSymbol + " " + vrlNumber + "/" + vrlYear;
                    Sesja.Sql(vrlConnection, "INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_Nr) VALUES (@p0, @p1, @p2, @p3)", Identyfikator, Typ, Podtyp, vrlNumber);
                }
                Lines.Save(vrlConnection, "dok_Pozycja", "ob_DokId", Identyfikator);
                Sesja.Sql(vrlConnection, @"UPDATE dok_Dokument SET dok_NrPelny = @p1, dok_NrOryginalny = @p2, dok_DataWyst = @p3, dok_TerminRealizacji = @p4, dok_KatId = @p5,
                    dok_Wystawil = @p6, dok_Uwagi = @p7, dok_PlatnikId = @p8, dok_OdbiorcaId = @p9, dok_Status = @p10, dok_MagId = @p11, dok_MagOdbiorczyId = @p12,
                    dok_Waluta = @p13, dok_WalutaKurs = @p14, dok_WalutaDataKursu = @p15, dok_WartNetto = @p16, dok_WartBrutto = (SELECT ISNULL(ROUND(SUM(ob_Ilosc * ob_CenaNetto
                    * (100 - ISNULL(ob_Rabat, 0)) / 100.0 * (100 + ISNULL(vat_Stawka, 0)) / 100.0), 2), 0) FROM dok_Pozycja LEFT JOIN vat_Stawka ON vat_Id = ob_VatId WHERE ob_DokId = @p0)
                    WHERE dok_Id = @p0;
                    UPDATE dok_Dokument SET dok_WartVat = dok_WartBrutto - dok_WartNetto WHERE dok_Id = @p0",
                    Identyfikator, NumerPelny, NumerOryginalny, DataWystawienia, TerminRealizacji, KategoriaId, Wystawil, Uwagi, KontrahentId, OdbiorcaId,
                    StatusDokumentu, MagazynNadawczyId, MagazynOdbiorczyId, WalutaSymbol, WalutaKurs, WalutaDataKursu, Math.Round(NetValue, 2));
                foreach (var vrlSource in DokumentyZrodlowe)
                    Sesja.Sql(vrlConnection, "UPDATE dok_Dokument SET dok_DoDokId = @p0 WHERE dok_Id = @p1", Identyfikator, vrlSource);
                foreach (var vrlField in vrcOwnFields)
                    Sesja.Sql(vrlConnection, @"DELETE FROM pwd_WartoscPola WHERE pwd_IdObiektu = @p0 AND pwd_IdPola IN (SELECT pwp_Id FROM pwp_PoleWlasne WHERE pwp_TypObiektu = @p1 AND pwp_Nazwa = @p2);
                        INSERT INTO pwd_WartoscPola (pwd_IdPola, pwd_IdObiektu, pwd_Wartosc) SELECT pwp_Id, @p0, @p3 FROM pwp_PoleWlasne WHERE pwp_TypObiektu = @p1 AND pwp_Nazwa = @p2",
                        Identyfikator, ObiektId, vrlField.Key, vrlField.Value is DateTime vrlDate ? vrlDate.ToString("yyyy-MM-dd HH:mm:ss") : vrlField.Value == null ? null : Convert.ToString(vrlField.Value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Usuwa dokument z bazy z pozycjami i polami własnymi; jego źródła przestają na niego wskazywać (parametru stand-in nie rozróżnia).</summary>
        public void Usun(bool parametr)
        {
            if (Identyfikator == null)
                return;
            using (var vrlConnection = vrcSession.Open())
                Sesja.Sql(vrlConnection, @"UPDATE dok_Dokument SET dok_DoDokId = NULL WHERE dok_DoDokId = @p0; DELETE FROM dok_Pozycja WHERE ob_DokId = @p0;
                    DELETE FROM pwd_WartoscPola WHERE pwd_IdObiektu = @p0 AND pwd_IdPola IN (SELECT pwp_Id FROM pwp_PoleWlasne WHERE pwp_TypObiektu = @p1);
                    DELETE FROM dok_Dokument WHERE dok_Id = @p0", Identyfikator, ObiektId);
        }

        /// <summary>Przenosi magazyn, kontrahenta, odbiorcę i pozycje dokumentu źródłowego i dopisuje go do źródeł.</summary>
        public void NaPodstawie(int dokumentId)
        {
            var vrlSource = ((DokumentyManager)vrcSession.SuDokumentyManager).Load(dokumentId)
                ?? throw new ArgumentException("Nie ma dokumentu o identyfikatorze " + dokumentId + ".");
            MagazynNadawczyId = vrlSource.MagazynNadawczyId;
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

        internal static object Nullable(object vrpValue) => vrpValue is DBNull ? null : vrpValue;

        internal static int Int(object vrpValue) => vrpValue is DBNull || vrpValue == null ? 0 : Convert.ToInt32(vrpValue);

        /// <summary>Nagłówek, pozycje, dokumenty źródłowe i pola własne dokumentu z bazy; null, gdy go nie ma.</summary>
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
                        Identyfikator = vrpId, NumerPelny = F(2) ?? "", NumerOryginalny = F(3),
                        DataWystawienia = F(4), TerminRealizacji = F(5), KategoriaId = F(6), Wystawil = F(7), Uwagi = F(8),
                        KontrahentId = F(9), OdbiorcaId = F(10), StatusDokumentu = F(11), MagazynNadawczyId = F(12),
                        MagazynOdbiorczyId = F(13), WalutaSymbol = F(14), WalutaKurs = F(15), WalutaDataKursu = F(16)
                    };
                }
            }
            vrlDocument.Lines.Read(vrpConnection, "dok_Pozycja", "ob_DokId", vrpId);
            var vrlSources = new List<int>();
            Sesja.Rows(vrpConnection, "SELECT dok_Id FROM dok_Dokument WHERE dok_DoDokId = @p0 ORDER BY dok_Id", r => vrlSources.Add(Int(r[0])), vrpId);
            vrlDocument.DokumentyZrodlowe = vrlSources.ToArray();
            Sesja.Rows(vrpConnection, "SELECT p.pwp_Nazwa, w.pwd_Wartosc FROM pwd_WartoscPola w JOIN pwp_PoleWlasne p ON p.pwp_Id = w.pwd_IdPola WHERE p.pwp_TypObiektu = @p0 AND w.pwd_IdObiektu = @p1",
                r => vrlDocument.vrcOwnFields[(string)r[0]] = Nullable(r[1]), vrlDocument.ObiektId, vrpId);
            vrlDocument.Przelicz();
            return vrlDocument;
        }
    }

    /// <summary>Pozycje dokumentu albo oferty (indeksy od 1).</summary>
    internal sealed class Pozycje : SuPozycje
    {
        private readonly Dokument vrcDocument;
        private readonly Sesja vrcSession;
        internal readonly List<Pozycja> List = new List<Pozycja>();

        internal Pozycje(Dokument vrpDocument, Sesja vrpSession)
        {
            vrcDocument = vrpDocument;
            vrcSession = vrpSession;
        }

        public object this[int idx] => idx >= 1 && idx <= List.Count ? List[idx - 1] : null;

        public int Liczba => List.Count;

        /// <summary>
        /// Dodaje pozycję towaru o podanym identyfikatorze, wypełnioną z kartoteki jak w systemie: ilość 1, jednostka,
        /// nazwa jako opis, cena netto detaliczna (poziom 1) i stawka VAT sprzedaży.
        /// </summary>
        public object Dodaj(object Val)
        {
            var vrlLine = new Pozycja(this, Val == Type.Missing ? null : Val);
            if (vrlLine.TowarId != null)
                using (var vrlConnection = vrcSession.Open())
                    Sesja.Rows(vrlConnection, "SELECT tw_JednMiary, tw_Nazwa, tc_CenaNetto, tw_IdVatSp FROM tw_Towar LEFT JOIN tc_Cena ON tc_IdTowar = tw_Id AND tc_Poziom = 1 WHERE tw_Id = @p0", r =>
                    {
                        vrlLine.IloscJm = 1m;
                        vrlLine.Jm = Dokument.Nullable(r[0]);
                        vrlLine.Opis = Dokument.Nullable(r[1]);
                        vrlLine.CenaNettoPrzedRabatem = Dokument.Nullable(r[2]);
                        vrlLine.VatId = Dokument.Nullable(r[3]);
                    }, vrlLine.TowarId);
            List.Add(vrlLine);
            Changed();
            return vrlLine;
        }

        internal void Remove(Pozycja vrpLine)
        {
            List.Remove(vrpLine);
            Changed();
        }

        /// <summary>Dopisuje kopie pozycji innego dokumentu (bez identyfikatorów).</summary>
        internal void CopyFrom(Pozycje vrpSource)
        {
            foreach (var vrlLine in vrpSource.List)
                List.Add(vrlLine.Copy(this));
            Changed();
        }

        /// <summary>Wczytuje pozycje właściciela z tabeli pozycji (dok_Pozycja, sz_Pozycja), w kolejności ob_Id.</summary>
        internal void Read(SqlConnection vrpConnection, string vrpTable, string vrpOwnerColumn, object vrpOwnerId)
        {
            Sesja.Rows(vrpConnection, "SELECT ob_Id, ob_TowId, ob_Opis, ob_Ilosc, ob_Jm, ob_CenaNetto, ob_Rabat, ob_VatId, ob_Termin, ob_UslJednNazwa FROM " + vrpTable
                + " WHERE " + vrpOwnerColumn + " = @p0 ORDER BY ob_Id", r =>
                {
                    object F(int i) => Dokument.Nullable(r[i]);
                    List.Add(new Pozycja(this, F(1))
                    {
                        Id = F(0), Opis = F(2), IloscJm = F(3), Jm = F(4), CenaNettoPrzedRabatem = F(5), RabatProcent = F(6), VatId = F(7), Termin = F(8), UslJednNazwa = F(9)
                    });
                }, vrpOwnerId);
        }

        /// <summary>Zapisuje pozycje właściciela w tabeli pozycji w miejsce poprzednich; nowe dostają kolejny identyfikator.</summary>
        internal void Save(SqlConnection vrpConnection, string vrpTable, string vrpOwnerColumn, object vrpOwnerId)
        {
            Sesja.Sql(vrpConnection, "DELETE FROM " + vrpTable + " WHERE " + vrpOwnerColumn + " = @p0", vrpOwnerId);
            foreach (var vrlLine in List)
            {
                vrlLine.Id = vrlLine.Id ?? Dokument.Int(Sesja.Sql(vrpConnection, "SELECT ISNULL(MAX(ob_Id), 0) + 1 FROM " + vrpTable));
                Sesja.Sql(vrpConnection, "INSERT INTO " + vrpTable + " (ob_Id, " + vrpOwnerColumn + ", ob_TowId, ob_Opis, ob_Ilosc, ob_Jm, ob_CenaNetto, ob_Rabat, ob_VatId, ob_Termin, ob_UslJednNazwa)"
                    + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)", vrlLine.Id, vrpOwnerId, vrlLine.TowarId, vrlLine.Opis, vrlLine.IloscJm, vrlLine.Jm,
                    vrlLine.CenaNettoPrzedRabatem, vrlLine.RabatProcent, vrlLine.VatId, vrlLine.Termin, vrlLine.UslJednNazwa);
            }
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

        internal Pozycja Copy(Pozycje vrpOwner)
        {
            var vrlCopy = (Pozycja)MemberwiseClone();
            vrlCopy.vrcOwner = vrpOwner;
            vrlCopy.vrcOwnFields = new Dictionary<string, object>(vrcOwnFields, StringComparer.OrdinalIgnoreCase);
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
