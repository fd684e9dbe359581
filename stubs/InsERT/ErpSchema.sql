-- Stand-in for the ERP's database, written for this project: the ERP tables and columns that the ERP
-- interop stand-in (stubs/InsERT) reads and writes (it also writes dok_Nr, the dok_Wart* values and own fields,
-- which stubs/SqlServer/ErpSchema.sql adds). Column names follow the ones the project's code and SQL use
-- (dok_, ob_, dd_), the rest are plain names in the same convention.

-- Document headers (SuDokumentyManager.Wczytaj). dok_DoDokId: the document this one went into, so the
-- source documents of D are the rows with dok_DoDokId = D. dok_Status: SubiektDokumentStatusEnum value.
CREATE TABLE dok_Dokument (
    dok_Id int NOT NULL PRIMARY KEY,
    dok_Typ int NOT NULL,
    dok_Podtyp int NULL,
    dok_NrPelny nvarchar(30) NULL,
    dok_NrOryginalny nvarchar(30) NULL,
    dok_DataWyst datetime NULL,
    dok_TerminRealizacji datetime NULL,
    dok_KatId int NULL,
    dok_Wystawil nvarchar(40) NULL,
    dok_Uwagi nvarchar(500) NULL,
    dok_PlatnikId int NULL,
    dok_OdbiorcaId int NULL,
    dok_Status int NULL,
    dok_MagId int NULL,
    dok_MagOdbiorczyId int NULL,
    dok_Waluta nvarchar(3) NULL,
    dok_WalutaKurs decimal(18,4) NULL,
    dok_WalutaDataKursu datetime NULL,
    dok_DoDokId int NULL
);

-- Document lines, in ob_Id order. A line without ob_TowId is a one-off service named ob_UslJednNazwa.
-- ob_CenaNetto is the net price before the discount ob_Rabat (per cent).
CREATE TABLE dok_Pozycja (
    ob_Id int NOT NULL PRIMARY KEY,
    ob_DokId int NOT NULL,
    ob_TowId int NULL,
    ob_Opis nvarchar(255) NULL,
    ob_Ilosc decimal(18,4) NULL,
    ob_Jm nvarchar(10) NULL,
    ob_CenaNetto money NULL,
    ob_Rabat decimal(18,4) NULL,
    ob_VatId int NULL,
    ob_Termin datetime NULL,
    ob_UslJednNazwa nvarchar(50) NULL
);

-- Offer lines of sales chances (sz_Szansa; SzansaSprzedazy.Oferta), as dok_Pozycja's lines of ob_SzId.
CREATE TABLE sz_Pozycja (
    ob_Id int NOT NULL PRIMARY KEY,
    ob_SzId int NOT NULL,
    ob_TowId int NULL,
    ob_Opis nvarchar(255) NULL,
    ob_Ilosc decimal(18,4) NULL,
    ob_Jm nvarchar(10) NULL,
    ob_CenaNetto money NULL,
    ob_Rabat decimal(18,4) NULL,
    ob_VatId int NULL,
    ob_Termin datetime NULL,
    ob_UslJednNazwa nvarchar(50) NULL
);

-- Definable documents (SuDokumentyManager.DodajDokumentDefiniowalny): base type, subtype, number symbol.
CREATE TABLE dd_DokumentDefiniowalny (
    dd_Id int NOT NULL PRIMARY KEY,
    dd_Skrot nvarchar(10) NULL,
    dd_DokTyp int NOT NULL,
    dd_DokPodtyp int NULL
);
