// Stand-in for the ERP's COM interop, written for this project from its callers (001 document and
// sales-chance wrappers, 003 Cl_Sfera and Cl_PrintSettings): the interop types the code names beside
// the eight in 001_elmeTia/src/InsERT, each with only the members the code uses. Plain interfaces;
// the classes in this folder implement them, no COM server is involved.
using System;
using System.Runtime.CompilerServices;

namespace InsERT
{
    /// <summary>
    /// Binds the [TypeIdentifier] of 001's eight interop copies (they sit in namespace InsERT, so this
    /// class wins over System.Runtime.InteropServices'). With the framework's attribute the compiler
    /// would take them for embedded copies of another interop assembly (CS1748) in every project
    /// that references this one; with this one they are this assembly's own types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }

    /// <summary>Base of the ERP's objects (SuPozycja, SuPozycjaKorekty, _Obiekt, SzanseSprzedazyManager).</summary>
    public interface _GTA { }

    /// <summary>Base of the ERP's collections (SuPozycje).</summary>
    public interface _Kolekcja { }

    /// <summary>Sposób logowania do serwera SQL.</summary>
    public enum AutentykacjaEnum
    {
        gtaAutentykacjaWindows = 0,
        gtaAutentykacjaMieszana = 1
    }

    /// <summary>Sesja systemu (uruchomiona przez GT albo przekazana z zewnątrz).</summary>
    public interface Navireo
    {
        SuDokumentyManager SuDokumentyManager { get; }
        KontrahenciManager KontrahenciManager { get; }
        TowaryManager TowaryManager { get; }
        SzanseSprzedazyManager SzanseSprzedazyManager { get; }
        /// <summary>Bieżący magazyn sesji.</summary>
        object MagazynId { get; set; }
        /// <summary>Edycje "Plus" (zielony, niebieski, czerwony): stand-in odpowiada nie, chyba że test ustawi GT.Plus*.</summary>
        bool PlusZielony { get; }
        bool PlusNiebieski { get; }
        bool PlusCzerwony { get; }
    }

    /// <summary>Sesja zwracana przez GT.Uruchom.</summary>
    public interface Subiekt : Navireo
    {
        /// <summary>Kończy sesję.</summary>
        void Zakoncz();
    }

    public interface KontrahenciManager { }

    public interface TowaryManager { }

    /// <summary>Menadżer dokumentów sesji.</summary>
    public interface SuDokumentyManager
    {
        SuDokument DodajMM();
        SuDokument DodajPW();
        SuDokument DodajRW();
        /// <summary>Nowy dokument o podanym typie i podtypie (numeracja typów jak dok_Typ).</summary>
        SuDokument DodajDokument(int typ, int podtyp);
        /// <summary>Nowy dokument definiowalny wg definicji dd_Id.</summary>
        SuDokument DodajDokumentDefiniowalny(int definicjaId);
        /// <summary>Wczytuje dokument; null, gdy go nie ma.</summary>
        object Wczytaj(int id);
    }

    /// <summary>Dokument.</summary>
    public interface SuDokument
    {
        object Identyfikator { get; }
        int Typ { get; }
        int Podtyp { get; }
        /// <summary>Typ obiektu dokumentu dla pól własnych.</summary>
        int ObiektId { get; }
        object NumerPelny { get; }
        object NumerOryginalny { get; set; }
        object DataWystawienia { get; set; }
        object TerminRealizacji { get; set; }
        object KategoriaId { get; set; }
        object Wystawil { get; set; }
        object Uwagi { get; set; }
        object KontrahentId { get; set; }
        object OdbiorcaId { get; set; }
        object StatusDokumentu { get; set; }
        int[] DokumentyZrodlowe { get; }
        object MagazynNadawczyId { get; }
        object MagazynOdbiorczyId { get; set; }
        object WalutaSymbol { get; set; }
        object WalutaKurs { get; set; }
        object WalutaDataKursu { get; set; }
        bool AutoPrzeliczanie { get; set; }
        SuPozycje Pozycje { get; }
        /// <summary>Pole własne dokumentu.</summary>
        [IndexerName("PoleWlasne")]
        object this[string nazwa] { get; set; }
        void Wyswietl(bool tylkoPodglad);
        void Zapisz();
        void ZapiszSymulacja();
        void Usun(bool parametr);
        void NaPodstawie(int dokumentId);
        void Przelicz();
        void Drukuj(bool pokazOkno);
        UstawieniaWydruku PodajUstawieniaDrukowania(int wzorzecId);
        void DrukujWgUstawien(UstawieniaWydruku ustawienia);
        void DrukujDoPliku(string sciezka, TypPlikuEnum typ);
        void DrukujDoPlikuWgWzorca(int wzorzecId, string sciezka, TypPlikuEnum typ);
    }

    /// <summary>Oferta szansy sprzedaży.</summary>
    public interface Oferta
    {
        SuPozycje Pozycje { get; }
    }

    /// <summary>Ustawienia wydruku (003 Cl_PrintSettings implementuje je; DrukujWgUstawien je czyta).</summary>
    public interface UstawieniaWydruku
    {
        int IloscKopii { get; set; }
        int StronaOd { get; set; }
        /// <summary>0: do ostatniej strony.</summary>
        int StronaDo { get; set; }
        int WzorzecWydruku { get; set; }
        bool DrukujDokumentGlowny { get; set; }
    }

    /// <summary>Ustawienia wydruku powiązanego (kod używa go tylko jako typu).</summary>
    public interface UstawieniaWydrukuPowiazanego { }

    /// <summary>Rodzaj wydruku powiązanego (kod nie używa żadnej wartości).</summary>
    public enum WydrkuPowiazanyTypEnum { }
}
