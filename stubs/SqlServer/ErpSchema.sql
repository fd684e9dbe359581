-- Stand-in for the ERP's database, written for this project: the ERP tables the program's views,
-- procedures and framework classes read, beside the three that stubs/InsERT/ErpSchema.sql creates
-- (dok_Dokument, dok_Pozycja, dd_DokumentDefiniowalny; load that file first). Names follow the
-- prefixes the project's code uses (dok_, ob_, dd_, jm_, pwp_, kat_).
-- Codes: dok_Typ = elmeTia E_Type (FZ 1, FS 2, MM 9, PZ 10, WZ 11, PW 12, RW 13, ZK 16, PA 21);
-- dok_Podtyp (E_SubType) of FS: 0 standard, 4 retail invoice, 5 collective invoice, 7 final advance invoice; of ZK: 0 standard, 1 advance
-- order; dok_Status = SubiektDokumentStatusEnum (ZK: 5 unrealized, 6 no reservation, 7 reserved,
-- 8 realized). Flag groups (flg_IdGrupy): 1 purchase orders, 2 sales orders, 3 invoices,
-- 4 warehouse shipments, 5 bills of sale, 6 receipts, 7 warehouse documents.
-- Own-field object types (pwp_TypObiektu): the elmeTia E_ExtendedOwnFieldObjectType value; pwp_Typ:
-- 1 text, 2 whole number, 3 date.

-- Document header columns the program reads beyond those the ERP interop stand-in reads.
ALTER TABLE dok_Dokument ADD dok_Nr int NULL, dok_NrRozszerzenie nvarchar(10) NULL, dok_Odebral nvarchar(40) NULL,
    dok_Tytul nvarchar(50) NULL, dok_MscWyst nvarchar(40) NULL, dok_OdbiorcaAdreshId int NULL, dok_StatusEx int NULL,
    dok_WartNetto money NULL, dok_WartVat money NULL, dok_WartBrutto money NULL, dok_WartMag money NULL,
    dok_PlatTermin datetime NULL, dok_KredytId int NULL, dok_KwKredyt money NULL, dok_TransakcjaVat nvarchar(30) NULL;
GO
ALTER TABLE dd_DokumentDefiniowalny ADD dd_Nazwa nvarchar(50) NULL;
GO

CREATE TABLE kh_Kontrahent (
    kh_Id int NOT NULL PRIMARY KEY,
    kh_Symbol nvarchar(20) NOT NULL,
    kh_Nazwa nvarchar(50) NULL,
    kh_NazwaPelna nvarchar(255) NULL,
    kh_Nip nvarchar(20) NULL,
    kh_Email nvarchar(100) NULL,
    kh_Telefon nvarchar(30) NULL
);

-- Addresses of customers (adr_IdObiektu = kh_Id); adr_TypAdresu 1 registration, 2 delivery.
CREATE TABLE adr_Adres (
    adr_Id int NOT NULL PRIMARY KEY,
    adr_IdObiektu int NOT NULL,
    adr_TypAdresu int NOT NULL,
    adr_Nazwa nvarchar(255) NULL,
    adr_Ulica nvarchar(100) NULL,
    adr_Kod nvarchar(10) NULL,
    adr_Miejscowosc nvarchar(50) NULL,
    adr_Kraj nvarchar(50) NULL
);

-- The addresses documents were issued with (dok_OdbiorcaAdreshId), as they were then.
CREATE TABLE adrh_HistoriaAdresu (adrh_Id int NOT NULL PRIMARY KEY, adrh_KontrahentId int NOT NULL, adrh_Nazwa nvarchar(255) NULL, adrh_Adres nvarchar(255) NULL);
CREATE TABLE mag_Magazyn (mag_Id int NOT NULL PRIMARY KEY, mag_Symbol nvarchar(10) NOT NULL, mag_Nazwa nvarchar(50) NULL);
CREATE TABLE kat_Kategoria (kat_Id int NOT NULL PRIMARY KEY, kat_Nazwa nvarchar(50) NOT NULL, kat_Podtytul nvarchar(50) NULL, kat_Typ int NOT NULL);
CREATE TABLE uz_Uzytkownik (uz_Id int NOT NULL PRIMARY KEY, uz_Identyfikator nvarchar(20) NOT NULL, uz_Imie nvarchar(30) NULL, uz_Nazwisko nvarchar(50) NULL);
CREATE TABLE vat_Stawka (vat_Id int NOT NULL PRIMARY KEY, vat_Symbol nvarchar(10) NOT NULL, vat_Stawka decimal(5,2) NOT NULL);
CREATE TABLE wal_Waluta (wal_Id int NOT NULL PRIMARY KEY, wal_Symbol nvarchar(3) NOT NULL);

-- Products. tw_Rodzaj: 1 goods, 2 service, 8 set; tw_IdProducenta = kh_Id of the manufacturer.
CREATE TABLE tw_Towar (
    tw_Id int NOT NULL PRIMARY KEY,
    tw_Symbol nvarchar(20) NOT NULL,
    tw_Nazwa nvarchar(50) NOT NULL,
    tw_Opis nvarchar(255) NULL,
    tw_Rodzaj int NOT NULL,
    tw_Zablokowany bit NOT NULL DEFAULT 0,
    tw_JednMiary nvarchar(10) NOT NULL,
    tw_PodstKodKresk nvarchar(20) NULL,
    tw_DostSymbol nvarchar(20) NULL,
    tw_UrzNazwa nvarchar(50) NULL,
    tw_Uwagi nvarchar(255) NULL,
    tw_IdGrupa int NULL,
    tw_IdProducenta int NULL,
    tw_PKWiU nvarchar(20) NULL,
    tw_SWW nvarchar(20) NULL,
    tw_IdVatSp int NULL,
    tw_IdVatZak int NULL,
    tw_Masa decimal(18,4) NULL,
    tw_StanMin decimal(18,4) NULL
);
CREATE TABLE tw_Grupa (grt_Id int NOT NULL PRIMARY KEY, grt_Nazwa nvarchar(50) NOT NULL);
CREATE TABLE tw_KodKreskowy (kk_Id int NOT NULL PRIMARY KEY, kk_IdTowar int NOT NULL, kk_Kod nvarchar(20) NOT NULL);
-- Units of a product; the base unit has jm_Przelicznik 1, jm_Typ 0 base, 1 additional.
CREATE TABLE jm_JednMiary (jm_Id int NOT NULL PRIMARY KEY, jm_IdTowar int NOT NULL, jm_IdJednMiary nvarchar(10) NOT NULL, jm_Przelicznik decimal(18,4) NOT NULL, jm_Typ int NOT NULL);
CREATE TABLE tw_Cecha (ctw_Id int NOT NULL PRIMARY KEY, ctw_Nazwa nvarchar(50) NOT NULL);
CREATE TABLE tw_CechaTw (cht_Id int NOT NULL PRIMARY KEY, cht_IdTowar int NOT NULL, cht_IdCecha int NOT NULL);
CREATE TABLE tw_Zdjecie (zd_Id int NOT NULL PRIMARY KEY, zd_IdTowar int NOT NULL, zd_Zdjecie varbinary(max) NULL, zd_Glowne bit NOT NULL, zd_CRC int NULL);
CREATE TABLE tw_Stan (st_TowId int NOT NULL, st_MagId int NOT NULL, st_Stan decimal(18,4) NOT NULL, st_Rezerwacja decimal(18,4) NOT NULL, PRIMARY KEY (st_TowId, st_MagId));

-- Price levels (tpc_Id: 0 base, 1..10 the named levels) and each product's price on a level.
CREATE TABLE tc_PoziomCeny (tpc_Id int NOT NULL PRIMARY KEY, tpc_Nazwa nvarchar(50) NOT NULL, tpc_Narzut decimal(18,4) NULL, tpc_Waluta nvarchar(3) NULL);
CREATE TABLE tc_Cena (tc_IdTowar int NOT NULL, tc_Poziom int NOT NULL, tc_CenaNetto money NOT NULL, tc_CenaBrutto money NOT NULL, PRIMARY KEY (tc_IdTowar, tc_Poziom));
-- Deliveries: what each receipt brought in and how much of it is still in stock (dv_IloscPozostala);
-- dv_CenaWaluta is the price in currency dv_IdWaluty.
CREATE TABLE dv_Dostawa (
    dv_Id int NOT NULL PRIMARY KEY,
    dv_IdTowar int NOT NULL,
    dv_IdMagazynu int NOT NULL,
    dv_IdDokumentu int NULL,
    dv_IdKontrahenta int NULL,
    dv_Data datetime NOT NULL,
    dv_Ilosc decimal(18,4) NOT NULL,
    dv_IloscPozostala decimal(18,4) NOT NULL,
    dv_Cena money NOT NULL,
    dv_IdWaluty int NULL,
    dv_CenaWaluta money NULL
);

-- Flags: the flags of each group and the flag an object (document, customer) carries in a group.
CREATE TABLE flg_Flaga (flg_Id int NOT NULL PRIMARY KEY, flg_IdGrupy int NOT NULL, flg_Tekst nvarchar(50) NOT NULL, flg_Numer int NOT NULL, flg_DomyslnaObiektu bit NOT NULL DEFAULT 0);
CREATE TABLE flg_Wartosc (
    flw_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    flw_IdGrupy int NOT NULL,
    flw_IdObiektu int NOT NULL,
    flw_IdFlagi int NULL,
    flw_Komentarz nvarchar(255) NULL,
    flw_IdUzytkownika int NULL,
    flw_CzasOstatniejZmiany datetime NULL
);

-- Own fields: definitions per object type and the value an object has in each.
CREATE TABLE pwp_PoleWlasne (pwp_Id int NOT NULL PRIMARY KEY, pwp_TypObiektu int NOT NULL, pwp_Typ int NOT NULL, pwp_Nazwa nvarchar(50) NOT NULL, pwp_Wymagane bit NOT NULL DEFAULT 0);
CREATE TABLE pwd_WartoscPola (pwd_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, pwd_IdPola int NOT NULL, pwd_IdObiektu int NOT NULL, pwd_Wartosc nvarchar(255) NULL);

-- Sales chances with their scenarios and the stages of each scenario.
CREATE TABLE sz_Scenariusz (scn_Id int NOT NULL PRIMARY KEY, scn_Nazwa nvarchar(50) NOT NULL);
CREATE TABLE sz_Etap (ety_Id int NOT NULL PRIMARY KEY, ety_IdScenariusza int NOT NULL, ety_Nazwa nvarchar(50) NOT NULL, ety_Kolejnosc int NOT NULL, ety_Procent int NOT NULL, ety_DokZamowienie bit NOT NULL, ety_DokKoncowy bit NOT NULL);
CREATE TABLE sz_Szansa (sz_Id int NOT NULL PRIMARY KEY, sz_Nazwa nvarchar(100) NOT NULL, sz_IdKontrahenta int NULL, sz_IdScenariusza int NULL, sz_IdEtapu int NULL, sz_Status int NOT NULL, sz_DataOtwarcia datetime NULL);
