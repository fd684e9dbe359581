// Stand-in for the ERP's COM interop, written for this project from its callers: the session GT.Uruchom
// returns and its managers. Documents are read from the ERP database; what the code adds or saves is
// kept by the session in memory (the ERP database is not written).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace InsERT
{
    /// <summary>Sesja systemu: menadżery, bieżący magazyn, dokumenty zapisane w tej sesji.</summary>
    internal sealed class Sesja : Subiekt
    {
        private readonly string vrcConnectionString;
        private readonly DokumentyManager vrcDocuments;
        private readonly SzanseManager vrcChances;
        private bool vrcEnded;

        /// <summary>Dokumenty zapisane w sesji (nowe i zmienione), wg identyfikatora.</summary>
        internal readonly Dictionary<int, Dokument> Saved = new Dictionary<int, Dokument>();
        /// <summary>Dokumenty bazy usunięte w sesji.</summary>
        internal readonly HashSet<int> Deleted = new HashSet<int>();
        internal int LastDocumentId, LastLineId;

        internal Sesja(string vrpConnectionString)
        {
            vrcConnectionString = vrpConnectionString;
            vrcDocuments = new DokumentyManager(this);
            vrcChances = new SzanseManager(this);
        }

        public SuDokumentyManager SuDokumentyManager => Check(vrcDocuments);
        public KontrahenciManager KontrahenciManager => Check(new Kontrahenci());
        public TowaryManager TowaryManager => Check(new Towary());
        public SzanseSprzedazyManager SzanseSprzedazyManager => Check(vrcChances);
        public object MagazynId { get; set; } = 0;
        public bool PlusZielony => GT.PlusZielony;
        public bool PlusNiebieski => GT.PlusNiebieski;
        public bool PlusCzerwony => GT.PlusCzerwony;

        public void Zakoncz()
        {
            vrcEnded = true;
            Saved.Clear();
        }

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

        /// <summary>Kopia dokumentu zapisanego w sesji albo dokument z bazy; null, gdy go nie ma.</summary>
        internal Dokument Load(int vrpId)
        {
            vrcSession.Check(this);
            if (vrcSession.Deleted.Contains(vrpId))
                return null;
            if (vrcSession.Saved.TryGetValue(vrpId, out var vrlSaved))
                return vrlSaved.Copy();
            using (var vrlConnection = vrcSession.Open())
                return Dokument.Read(vrcSession, vrlConnection, vrpId);
        }
    }

    /// <summary>Menadżer szans sprzedaży: szanse żyją w sesji.</summary>
    internal sealed class SzanseManager : SzanseSprzedazyManager
    {
        private readonly Sesja vrcSession;
        private readonly Dictionary<int, Szansa> vrcSaved = new Dictionary<int, Szansa>();

        internal SzanseManager(Sesja vrpSession)
        {
            vrcSession = vrpSession;
        }

        public SzansaSprzedazy DodajSzanse() => new Szansa(this);

        public SzansaSprzedazy WczytajSzanse(object Id)
        {
            vrcSession.Check(this);
            return vrcSaved.TryGetValue(Convert.ToInt32(Id), out var vrlChance) ? vrlChance.Copy() : null;
        }

        internal void Save(Szansa vrpChance)
        {
            vrcSession.Check(this);
            if (vrpChance.Identyfikator == null)
                vrpChance.Identyfikator = vrcSaved.Count + 1;
            vrcSaved[(int)vrpChance.Identyfikator] = vrpChance.Copy();
        }
    }

    internal sealed class Szansa : SzansaSprzedazy
    {
        private readonly SzanseManager vrcManager;
        private OfertaSprzedazy vrcOffer = new OfertaSprzedazy();

        internal Szansa(SzanseManager vrpManager)
        {
            vrcManager = vrpManager;
        }

        public object Identyfikator { get; internal set; }
        public int Scenariusz { get; set; }
        public int Etap { get; set; }
        public Oferta Oferta => vrcOffer;

        public void Zapisz() => vrcManager.Save(this);

        internal Szansa Copy()
        {
            var vrlCopy = (Szansa)MemberwiseClone();
            vrlCopy.vrcOffer = new OfertaSprzedazy();
            vrlCopy.vrcOffer.Lines.CopyFrom(vrcOffer.Lines);
            return vrlCopy;
        }
    }

    internal sealed class OfertaSprzedazy : Oferta
    {
        internal readonly Pozycje Lines = new Pozycje(null);
        public SuPozycje Pozycje => Lines;
    }
}
