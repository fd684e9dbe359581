// Stand-in for the ERP's COM interop, written for this project from its callers: the session GT.Uruchom
// returns and its managers. Documents and sales chances are read from and saved into the ERP tables.
using System;
using System.Data.SqlClient;

namespace InsERT
{
    /// <summary>Sesja systemu: menadżery i bieżący magazyn.</summary>
    internal sealed class Sesja : Subiekt
    {
        private readonly string vrcConnectionString;
        private readonly DokumentyManager vrcDocuments;
        private readonly SzanseManager vrcChances;
        private bool vrcEnded;

        internal Sesja(string vrpConnectionString)
        {
            vrcConnectionString = vrpConnectionString;
            vrcDocuments = new DokumentyManager(this);
            vrcChances = new SzanseManager(this);
        }

        public SuDokumentyManager SuDokumentyManager => Check(vrcDocuments);
        /// <summary>
        /// Each read returns a new, empty manager with no members, whereas the ERP's contractor and
        /// goods managers load and add records.
        /// </summary>
        public KontrahenciManager KontrahenciManager => Check(new Kontrahenci());
        public TowaryManager TowaryManager => Check(new Towary());
        public SzanseSprzedazyManager SzanseSprzedazyManager => Check(vrcChances);
        public object MagazynId { get; set; } = 0;
        public bool PlusZielony => GT.PlusZielony;
        public bool PlusNiebieski => GT.PlusNiebieski;
        public bool PlusCzerwony => GT.PlusCzerwony;

        /// <summary>
        /// Only sets the flag that makes later manager reads and Open throw; no ERP process is
        /// closed, unlike the ERP's Zakoncz, which ends the running ERP instance.
        /// </summary>
        public void Zakoncz() => vrcEnded = true;

        internal T Check<T>(T vrpValue)
        {
            if (vrcEnded)
                throw new InvalidOperationException("Sesja została zakończona.");
            return vrpValue;
        }

        internal SqlConnection Open()
        {
            Check(this);
            var vrlConnection = new SqlConnection(vrcConnectionString);
            vrlConnection.Open();
            return vrlConnection;
        }

        /// <summary>Wykonuje SQL z wartościami @p0, @p1, ...; zwraca pierwszą kolumnę pierwszego wiersza.</summary>
        internal static object Sql(SqlConnection vrpConnection, string vrpSql, params object[] vrpValues)
        {
            using (var vrlCommand = Command(vrpConnection, vrpSql, vrpValues))
                return vrlCommand.ExecuteScalar();
        }

        /// <summary>Wykonuje zapytanie z wartościami @p0, @p1, ... i podaje każdy wiersz vrpRow.</summary>
        internal static void Rows(SqlConnection vrpConnection, string vrpSql, Action<SqlDataReader> vrpRow, params object[] vrpValues)
        {
            using (var vrlCommand = Command(vrpConnection, vrpSql, vrpValues))
            using (var vrlReader = vrlCommand.ExecuteReader())
                while (vrlReader.Read())
                    vrpRow(vrlReader);
        }

        private static SqlCommand Command(SqlConnection vrpConnection, string vrpSql, object[] vrpValues)
        {
            var vrlCommand = new SqlCommand(vrpSql, vrpConnection);
            for (int i = 0; i < vrpValues.Length; i++)
                vrlCommand.Parameters.AddWithValue("@p" + i, vrpValues[i] ?? DBNull.Value);
            return vrlCommand;
        }

        private sealed class Kontrahenci : KontrahenciManager { }

        private sealed class Towary : TowaryManager { }
    }

    /// <summary>Menadżer dokumentów sesji.</summary>
    internal sealed class DokumentyManager : SuDokumentyManager
    {
        private readonly Sesja vrcSession;

        internal DokumentyManager(Sesja vrpSession)
        {
            vrcSession = vrpSession;
        }

        public SuDokument DodajMM() => DodajDokument(9, 0);
        public SuDokument DodajPW() => DodajDokument(12, 0);
        public SuDokument DodajRW() => DodajDokument(13, 0);

        public SuDokument DodajDokument(int typ, int podtyp)
        {
            return new Dokument(vrcSession.Check(vrcSession), typ, podtyp, null);
        }

        public SuDokument DodajDokumentDefiniowalny(int definicjaId)
        {
            using (var vrlConnection = vrcSession.Open())
            using (var vrlCommand = new SqlCommand("SELECT dd_DokTyp, dd_DokPodtyp, dd_Skrot FROM dd_DokumentDefiniowalny WHERE dd_Id = @id", vrlConnection))
            {
                vrlCommand.Parameters.AddWithValue("@id", definicjaId);
                using (var vrlReader = vrlCommand.ExecuteReader())
                {
                    if (!vrlReader.Read())
                        throw new ArgumentException("Nie ma dokumentu definiowalnego o identyfikatorze " + definicjaId + ".");
                    return new Dokument(vrcSession, Convert.ToInt32(vrlReader[0]), Dokument.Int(vrlReader[1]), Dokument.Nullable(vrlReader[2]) as string);
                }
            }
        }

        public object Wczytaj(int id) => Load(id);

        /// <summary>Dokument z bazy; null, gdy go nie ma.</summary>
        internal Dokument Load(int vrpId)
        {
            using (var vrlConnection = vrcSession.Open())
                return Dokument.Read(vrcSession, vrlConnection, vrpId);
        }
    }

    /// <summary>
    /// Menadżer szans sprzedaży: szansa z scenariuszem i etapem w sz_Szansa, pozycje oferty w sz_Pozycja.
    /// Szansa dodana tu nie ma nazwy: zapis nadaje jej nazwę z numerem.
    /// </summary>
    internal sealed class SzanseManager : SzanseSprzedazyManager
    {
        private readonly Sesja vrcSession;
        internal Sesja Session => vrcSession;

        internal SzanseManager(Sesja vrpSession)
        {
            vrcSession = vrpSession;
        }

        public SzansaSprzedazy DodajSzanse() => new Szansa(this);

        public SzansaSprzedazy WczytajSzanse(object Id)
        {
            using (var vrlConnection = vrcSession.Open())
            {
                Szansa vrlChance = null;
                Sesja.Rows(vrlConnection, "SELECT sz_Id, sz_IdScenariusza, sz_IdEtapu FROM sz_Szansa WHERE sz_Id = @p0",
                    r => vrlChance = new Szansa(this) { Identyfikator = r[0], Scenariusz = Dokument.Int(r[1]), Etap = Dokument.Int(r[2]) }, Id);
                vrlChance?.Lines.Read(vrlConnection, "sz_Pozycja", "ob_SzId", Id);
                return vrlChance;
            }
        }

        internal void Save(Szansa vrpChance)
        {
            using (var vrlConnection = vrcSession.Open())
            {
                if (vrpChance.Identyfikator == null)
                {
                    vrpChance.Identyfikator = Dokument.Int(Sesja.Sql(vrlConnection, "SELECT ISNULL(MAX(sz_Id), 0) + 1 FROM sz_Szansa"));
                    Sesja.Sql(vrlConnection, "INSERT INTO sz_Szansa (sz_Id, sz_Nazwa, sz_Status, sz_DataOtwarcia) VALUES (@p0, @p1, 0, @p2)",
                        vrpChance.Identyfikator, "Szansa sprzedaży " + vrpChance.Identyfikator, DateTime.Today);
                }
                Sesja.Sql(vrlConnection, "UPDATE sz_Szansa SET sz_IdScenariusza = @p1, sz_IdEtapu = @p2 WHERE sz_Id = @p0", vrpChance.Identyfikator, vrpChance.Scenariusz, vrpChance.Etap);
                vrpChance.Lines.Save(vrlConnection, "sz_Pozycja", "ob_SzId", vrpChance.Identyfikator);
            }
        }
    }

    internal sealed class Szansa : SzansaSprzedazy
    {
        private readonly SzanseManager vrcManager;
        private readonly OfertaSprzedazy vrcOffer;

        internal Szansa(SzanseManager vrpManager)
        {
            vrcManager = vrpManager;
            vrcOffer = new OfertaSprzedazy(vrpManager.Session);
        }

        public object Identyfikator { get; internal set; }
        public int Scenariusz { get; set; }
        public int Etap { get; set; }
        public Oferta Oferta => vrcOffer;
        internal Pozycje Lines => vrcOffer.Lines;

        public void Zapisz() => vrcManager.Save(this);
    }

    internal sealed class OfertaSprzedazy : Oferta
    {
        internal readonly Pozycje Lines;
        internal OfertaSprzedazy(Sesja vrpSession) { Lines = new Pozycje(null, vrpSession); }
        public SuPozycje Pozycje => Lines;
    }
}
