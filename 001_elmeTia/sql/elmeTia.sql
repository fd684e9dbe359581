-- elmeTia framework storage and the document look-ups of 001_elmeTia (ClM_Document, ClM_DocumentModel,
-- ClM_Document.DefinableDocument, ClM_DocumentCategory, ClM_PriceLevel). Reads the ERP tables.

-- Program users; us_idsys is the user's ERP id (uz_Uzytkownik.uz_Id), us_ug_Id the user group.
CREATE TABLE tb_usr_Group (ug_Id int NOT NULL PRIMARY KEY, ug_Name nvarchar(50) NOT NULL);
CREATE TABLE tb_usr_User (
    us_id int NOT NULL PRIMARY KEY,
    us_login nvarchar(50) NOT NULL,
    us_firstname nvarchar(50) NULL,
    us_lastname nvarchar(50) NULL,
    us_idsys int NULL,
    us_ug_Id int NULL,
    us_active bit NOT NULL DEFAULT 1
);

-- Program parameters, one row a key (the pa_* names); prm_Workstation NULL is the value for every
-- workstation, a workstation's own row overrides it. Values are text: True/False, invariant numbers.
CREATE TABLE tb_prm_Parameter (
    prm_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    prm_Name nvarchar(100) NOT NULL,
    prm_Value nvarchar(4000) NULL,
    prm_Workstation nvarchar(100) NULL
);

-- Dictionaries of a company (di_Type: the DictionaryType value, di_Number: the dictionary's number) and their values.
CREATE TABLE tb_dic_Dictionary (di_Id int NOT NULL PRIMARY KEY, di_CompanyId int NOT NULL, di_Type int NOT NULL, di_Number int NOT NULL, di_Name nvarchar(100) NOT NULL);
CREATE TABLE tb_dic_Value (dv_Id int NOT NULL PRIMARY KEY, dv_DictionaryId int NOT NULL, dv_Symbol nvarchar(20) NULL, dv_Name nvarchar(100) NOT NULL);
GO

-- A NULL id (not sent) means any document, 0 (or NULL) for type or warehouse any; a NULL date bound is open.
CREATE PROCEDURE sp_doc_DocumentList
    @dok_Id int = NULL, @dok_Type int = NULL, @dok_DateFrom datetime = NULL, @dok_DateTo datetime = NULL, @dok_WarehouseId int = NULL
AS
SELECT d.dok_Id, d.dok_Typ, d.dok_Podtyp, d.dok_MagId, d.dok_Nr, d.dok_NrPelny, d.dok_DoDokId, r.dok_NrPelny AS dok_DoDokNrPelny,
    d.dok_PlatnikId, d.dok_OdbiorcaId, d.dok_Wystawil, d.dok_Odebral, d.dok_WartMag, d.dok_WartNetto, d.dok_WartVat, d.dok_WartBrutto,
    d.dok_Waluta, d.dok_Uwagi, d.dok_Tytul, d.dok_Status, d.dok_OdbiorcaAdreshId, d.dok_MscWyst, d.dok_DataWyst
FROM dok_Dokument d LEFT JOIN dok_Dokument r ON r.dok_Id = d.dok_DoDokId
WHERE (@dok_Id IS NULL OR d.dok_Id = @dok_Id)
    AND (ISNULL(@dok_Type, 0) = 0 OR d.dok_Typ = @dok_Type)
    AND (ISNULL(@dok_WarehouseId, 0) = 0 OR d.dok_MagId = @dok_WarehouseId)
    AND (@dok_DateFrom IS NULL OR d.dok_DataWyst >= @dok_DateFrom)
    AND (@dok_DateTo IS NULL OR d.dok_DataWyst <= @dok_DateTo)
ORDER BY d.dok_DataWyst, d.dok_Id
GO

-- @DocTypes and @Warehouses are comma-separated ids; an empty list, or one holding 0, means any.
CREATE PROCEDURE sp_doc_DocumentModelList @DateFrom datetime = NULL, @DateTo datetime = NULL, @DocTypes varchar(1000) = '', @Warehouses varchar(1000) = ''
AS
SELECT d.dok_Id AS Id, d.dok_NrPelny AS FullNumber, k.kh_Nazwa AS Client
FROM dok_Dokument d LEFT JOIN kh_Kontrahent k ON k.kh_Id = d.dok_PlatnikId
WHERE (ISNULL(@DocTypes, '') = '' OR ',' + @DocTypes + ',' LIKE '%,0,%' OR ',' + @DocTypes + ',' LIKE '%,' + CAST(d.dok_Typ AS varchar(10)) + ',%')
    AND (ISNULL(@Warehouses, '') = '' OR ',' + @Warehouses + ',' LIKE '%,0,%' OR ',' + @Warehouses + ',' LIKE '%,' + CAST(d.dok_MagId AS varchar(10)) + ',%')
    AND (@DateFrom IS NULL OR d.dok_DataWyst >= @DateFrom)
    AND (@DateTo IS NULL OR d.dok_DataWyst <= @DateTo)
ORDER BY d.dok_DataWyst, d.dok_Id
GO

-- The definable document with this symbol; 0 when there is none.
CREATE FUNCTION fn_doc_GetDefinableDocumentId (@abbreviation nvarchar(10)) RETURNS int
AS
BEGIN
    RETURN (SELECT ISNULL(MAX(dd_Id), 0) FROM dd_DokumentDefiniowalny WHERE dd_Skrot = @abbreviation)
END
GO

-- 0 for id or base type means any.
CREATE PROCEDURE sp_doc_DocumentDefinableList @dd_id int = 0, @dd_Type int = 0
AS
SELECT dd_Id, dd_Nazwa, dd_Skrot, dd_DokTyp, dd_DokPodtyp FROM dd_DokumentDefiniowalny
WHERE (ISNULL(@dd_id, 0) = 0 OR dd_Id = @dd_id) AND (ISNULL(@dd_Type, 0) = 0 OR dd_DokTyp = @dd_Type)
ORDER BY dd_Nazwa
GO

-- 0 for the category type means all categories.
CREATE PROCEDURE sp_doc_CategoryList @cat_type int = 0
AS
SELECT kat_Id, kat_Nazwa, kat_Podtytul, kat_Typ FROM kat_Kategoria WHERE ISNULL(@cat_type, 0) = 0 OR kat_Typ = @cat_type ORDER BY kat_Nazwa
GO

-- 999 (E_PriceLevel.Any) lists every price level, another value that level only.
CREATE PROCEDURE sp_doc_DocumentPriceLevelList @Id int = 999
AS
SELECT tpc_Id AS Id, tpc_Nazwa AS Name FROM tc_PoziomCeny WHERE @Id = 999 OR tpc_Id = @Id ORDER BY tpc_Id
GO
