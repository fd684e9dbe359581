-- Data of 005_IssueManagement (IssueManagementContext, IssueManagementModel.*; Cl_IssueManagementUnitOfWork):
-- the picking module's tables (zzt_ism_*), its views over the ERP and framework tables (zzv_ism_*) and its
-- procedures (zzs_ism_*, the context's function imports and the unit of work's Dapper calls).
-- Where the context's function import and the unit of work's Dapper call name one procedure with different
-- parameters, the procedure takes the Dapper call's, the one the unit of work runs; the import stays mapped
-- but is not called (ReleatedDocumentGet, DocumentHistoryLoad, DocumentDataGet, HistoryLoad,
-- DocumentViewsGet, HistoryByRelatedDocumentIdLoad).

-- The id lists the unit of work sends as table-valued parameters (ConvertToDataTable: one int column Id).
CREATE TYPE zztt_ism_IdList AS TABLE (Id int NULL);
GO

-- Picking buffer: what a user has scanned of each line of a document so far (IsHistory: kept after saving),
-- with the serial numbers scanned for it.
CREATE TABLE zzt_ism_Buffer (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, UserId int NOT NULL, SystemDocumentId int NOT NULL, ProductId int NOT NULL, LineId int NOT NULL,
    Quantity decimal(18,4) NOT NULL, Scanned decimal(18,4) NOT NULL, IsHistory bit NOT NULL, Timestamp datetime NOT NULL
);
CREATE TABLE zzt_ism_SerialNumberBuffer (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, BufferId int NOT NULL REFERENCES zzt_ism_Buffer (Id) ON DELETE CASCADE,
    SerialNumber nvarchar(100) NOT NULL, Timestamp datetime NOT NULL
);
-- Serial numbers saved with a completed document line (SystemLineId = dok_Pozycja.ob_Id).
CREATE TABLE zzt_ism_SerialNumberLine (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, SystemLineId int NOT NULL, SerialNumber nvarchar(100) NOT NULL,
    UserIdInsert int NOT NULL, UserNameInsert nvarchar(100) NULL, DateInsert datetime NOT NULL, Timestamp datetime NOT NULL
);
-- Locks: an object (ObjectId of type ObjectType) being worked on by a user.
CREATE TABLE zzt_ism_Blockade (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, ObjectId int NOT NULL, ObjectType int NOT NULL, Identifier nvarchar(100) NULL, [User] nvarchar(100) NULL,
    UserIdInsert int NOT NULL, UserNameInsert nvarchar(100) NULL, DateInsert datetime NOT NULL, Timestamp datetime NOT NULL
);
CREATE TABLE zzt_ism_DocumentPriority (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, DocumentId int NOT NULL, PriorityId int NOT NULL,
    UserIdInsert int NOT NULL, UserNameInsert nvarchar(100) NULL, DateInsert datetime NOT NULL,
    UserIdUpdate int NULL, UserNameUpdate nvarchar(100) NULL, DateUpdate datetime NULL, Timestamp datetime NULL
);
-- Picking history: who picked which document when, with what outcome (StatusId), started from which document.
CREATE TABLE zzt_ism_History (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, DocumentId int NULL, UserId int NULL, StatusId tinyint NULL,
    StartDate datetime NULL, EndDate datetime NULL, Timestamp datetime NULL, MainDocument int NULL
);
-- Print-out pattern and number of copies; a NULL column matches any customer, document type, user or
-- workstation, the most specific row wins. Quantity 0 for a customer: its documents are not printed.
CREATE TABLE zzt_ism_PrintPattern (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, CustomerId int NULL, DocumentType int NULL, UserId int NULL, WorkstationName nvarchar(100) NULL,
    PrintPattern int NULL, PrintName nvarchar(100) NULL, Quantity int NULL
);
GO

CREATE VIEW zzv_ism_Document AS
SELECT d.dok_Id AS Id, d.dok_DoDokId AS RelativeDocumentId, d.dok_Typ AS Type, ISNULL(d.dok_Podtyp, 0) AS SubType, d.dok_MagId AS WarehouseId,
    d.dok_Nr AS Number, d.dok_NrRozszerzenie AS ExtendedNumber, d.dok_NrPelny AS FullNumber, d.dok_DataWyst AS DateIssued,
    d.dok_PlatnikId AS PayerId, d.dok_OdbiorcaId AS RecipientId, r.dok_NrPelny AS RelativeDocumentFullNumber, d.dok_Wystawil AS PersonIssued,
    ISNULL(d.dok_WartNetto, 0) AS NetValue, ISNULL(d.dok_WartBrutto, 0) AS GrossValue, d.dok_Uwagi AS Remarks,
    d.dok_TerminRealizacji AS EndDate, ISNULL(d.dok_Status, 0) AS Status
FROM dok_Dokument d LEFT JOIN dok_Dokument r ON r.dok_Id = d.dok_DoDokId
GO

-- A line belongs to a commercial (FZ, FS, corrections, ZD, ZK, PA) or a warehouse document; its number is
-- its place on the document. Prices are after the discount; a line without a product is a service.
CREATE VIEW zzv_ism_DocumentLine AS
SELECT p.ob_Id AS Id,
    CASE WHEN d.dok_Typ IN (1, 2, 5, 6, 15, 16, 21) THEN p.ob_DokId END AS CommercialDocumentId,
    CASE WHEN d.dok_Typ IN (1, 2, 5, 6, 15, 16, 21) THEN NULL ELSE p.ob_DokId END AS WarehouseDocumentId,
    p.ob_TowId AS ProductId, ISNULL(t.tw_Rodzaj, 2) AS ProductKind,
    CAST(ISNULL(p.ob_CenaNetto, 0) * (100 - ISNULL(p.ob_Rabat, 0)) / 100.0 AS decimal(18,4)) AS PriceNet,
    CAST(ISNULL(p.ob_CenaNetto, 0) * (100 - ISNULL(p.ob_Rabat, 0)) / 100.0 * (100 + ISNULL(v.vat_Stawka, 0)) / 100.0 AS decimal(18,4)) AS PriceGross,
    ISNULL(p.ob_Ilosc, 0) AS Quantity, p.ob_Jm AS UoM,
    CASE WHEN d.dok_Typ IN (1, 2, 5, 6, 15, 16, 21) THEN (SELECT COUNT(*) FROM dok_Pozycja q WHERE q.ob_DokId = p.ob_DokId AND q.ob_Id <= p.ob_Id) END AS NumberOnCommercialDocument,
    CASE WHEN d.dok_Typ IN (1, 2, 5, 6, 15, 16, 21) THEN NULL ELSE (SELECT COUNT(*) FROM dok_Pozycja q WHERE q.ob_DokId = p.ob_DokId AND q.ob_Id <= p.ob_Id) END AS NumberOnWarehouseDocument,
    d.dok_Status AS Status
FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId LEFT JOIN tw_Towar t ON t.tw_Id = p.ob_TowId LEFT JOIN vat_Stawka v ON v.vat_Id = p.ob_VatId
GO

CREATE VIEW zzv_ism_Product AS SELECT tw_Id AS Id, tw_Symbol AS Symbol, tw_Nazwa AS Name, tw_Rodzaj AS Kind, tw_Zablokowany AS IsBlocked FROM tw_Towar
GO
CREATE VIEW zzv_ism_Customer AS SELECT kh_Id AS Id, kh_Symbol AS Symbol FROM kh_Kontrahent
GO
CREATE VIEW zzv_ism_Flag AS SELECT flg_Id AS Id, flg_IdGrupy AS GroupId, flg_Tekst AS Text, flg_Numer AS Number, flg_DomyslnaObiektu AS IsDefault FROM flg_Flaga
GO
CREATE VIEW zzv_ism_FlagValue AS SELECT flw_IdObiektu AS ObjectId, flw_IdGrupy AS FlagGroupId, flw_IdFlagi AS FlagId FROM flg_Wartosc
GO
CREATE VIEW zzv_ism_RegistrationAddress AS
SELECT adr_IdObiektu AS ObjectId, adr_TypAdresu AS AddressType,
    ISNULL(adr_Nazwa, '') + ', ' + ISNULL(adr_Ulica, '') + ', ' + ISNULL(adr_Kod, '') + ' ' + ISNULL(adr_Miejscowosc, '') AS AddressFullName
FROM adr_Adres
GO

-- Each document with the document it went into (Parent), that one's (ParentOfParent) and the next
-- (ParOfParOfPar); RowNumber orders the documents that went into the same one; RetailInvoice is 1 when
-- the parent is a retail invoice.
CREATE VIEW zzv_ism_DocumentRelationList AS
SELECT d.dok_Id, d.dok_DoDokId AS Parent, p.dok_DoDokId AS ParentOfParent,
    CAST(ROW_NUMBER() OVER (PARTITION BY d.dok_DoDokId ORDER BY d.dok_Id) AS bigint) AS RowNumber,
    CASE WHEN p.dok_Typ = 2 AND p.dok_Podtyp = 4 THEN 1 ELSE 0 END AS RetailInvoice, pp.dok_DoDokId AS ParOfParOfPar
FROM dok_Dokument d LEFT JOIN dok_Dokument p ON p.dok_Id = d.dok_DoDokId LEFT JOIN dok_Dokument pp ON pp.dok_Id = p.dok_DoDokId
GO

CREATE VIEW zzv_ism_User AS SELECT us_id, us_firstname, us_lastname, us_idsys FROM tb_usr_User
GO

-- The document the given one went into (one row for an existing document; Id NULL when none).
-- Parameter as GetRalatedDocumentNumber sends it (@DocumentId), not the import's @doc_id.
CREATE PROCEDURE zzs_ism_ReleatedDocumentGet @DocumentId int
AS
SELECT d.dok_DoDokId AS Id, r.dok_NrPelny AS DocumentNumber FROM dok_Dokument d LEFT JOIN dok_Dokument r ON r.dok_Id = d.dok_DoDokId WHERE d.dok_Id = @DocumentId
GO

-- The documents of type @doc_type that went into @doc_id (e.g. the shipments of a collective invoice).
CREATE PROCEDURE zzs_ism_CollectiveInvoiceReleatedDocumentList @doc_id int, @doc_type int
AS
SELECT dok_Id AS Id, dok_NrPelny AS FullNumber FROM dok_Dokument WHERE dok_DoDokId = @doc_id AND (@doc_type IS NULL OR dok_Typ = @doc_type) ORDER BY dok_Id
GO

-- Ids as LoadDocumentHistory sends them (a table), not the import's string.
CREATE PROCEDURE zzs_ism_DocumentHistoryLoad @DocumentsIds zztt_ism_IdList READONLY
AS
SELECT dok_Id AS DocId, ISNULL(Parent, 0) AS ParentDocumentId, ISNULL(ParentOfParent, 0) AS ParentOfParentDocumentId,
    ISNULL(ParOfParOfPar, 0) AS ParentOfParentOfParentId, RetailInvoice, RowNumber
FROM zzv_ism_DocumentRelationList WHERE dok_Id IN (SELECT Id FROM @DocumentsIds)
GO

-- Details of the listed documents: customer, the flag the document carries, priority, whether another
-- user than @UserName holds its lock, the shipment template; AllowSaveIncomplete is 1 for a sales order
-- carrying the flag set in parameter pa_SaveIncompleteSOConditionFlag. The flag lists are accepted
-- as the caller sends them; the flag shown is the one the document carries. Parameters as LoadDocumentData
-- sends them (tables @DocumentsIds, @FlagsToCompletionIds, @FlagsCompletionInProgressIds), not the import's strings.
CREATE PROCEDURE zzs_ism_DocumentDataGet @DocumentsIds zztt_ism_IdList READONLY, @FlagsToCompletionIds zztt_ism_IdList READONLY,
    @FlagsCompletionInProgressIds zztt_ism_IdList READONLY, @UserName nvarchar(100) = NULL
AS
SELECT d.dok_Id AS DocumentId, d.dok_Nr AS DocumentNumber, d.dok_NrPelny AS DocumentFullNumber, d.dok_DataWyst AS DocumentDateIssued,
    d.dok_Wystawil AS DocumentPersonIssued, ISNULL(d.dok_WartNetto, 0) AS DocumentNetValue, ISNULL(d.dok_WartBrutto, 0) AS DocumentGrossValue,
    d.dok_Typ AS DocumentType, ISNULL(d.dok_Podtyp, 0) AS DocumentSubType, d.dok_DoDokId AS DocumentRelativeDocumentId,
    r.dok_NrPelny AS DocumentRelativeDocumentFullNumber, d.dok_Uwagi AS DocumentRemarks, d.dok_MagId AS DocumentWarehouseId,
    ISNULL(d.dok_Status, 0) AS DocumentStatus, d.dok_TerminRealizacji AS DocumentEndDate,
    k.kh_NazwaPelna AS CustomerFullName, k.kh_Symbol AS CustomerSymbol, d.dok_PlatnikId AS CustomerId,
    f.flg_Id AS FlagId, f.flg_Tekst AS FlagText,
    (SELECT MAX(pr.PriorityId) FROM zzt_ism_DocumentPriority pr WHERE pr.DocumentId = d.dok_Id) AS Priority,
    CASE WHEN EXISTS (SELECT 1 FROM zzt_ism_Blockade b WHERE b.ObjectId = d.dok_Id AND ISNULL(b.[User], '') <> ISNULL(@UserName, '')) THEN 1 ELSE 0 END AS IsBlockade,
    r.dok_Typ AS DocumentRelativeDocumentType,
    CASE WHEN d.dok_Typ = 16 AND CAST(f.flg_Id AS nvarchar(20)) = (SELECT MAX(prm_Value) FROM tb_prm_Parameter WHERE prm_Name = 'pa_SaveIncompleteSOConditionFlag' AND prm_Workstation IS NULL) THEN 1 ELSE 0 END AS AllowSaveIncomplete,
    CAST(NULL AS nvarchar(10)) AS GenerateDocumentType,
    s.cs_TemplateName AS ShipmentTemplate, CAST(NULL AS nvarchar(255)) AS AdditionalTextValue1, ISNULL(s.cs_TemplateId, 0) AS ShipmentTemplateId,
    d.dok_NrOryginalny AS DocumentOriginalNumber, d.dok_TransakcjaVat AS TrVat
FROM dok_Dokument d
    LEFT JOIN dok_Dokument r ON r.dok_Id = d.dok_DoDokId
    LEFT JOIN kh_Kontrahent k ON k.kh_Id = d.dok_PlatnikId
    LEFT JOIN flg_Wartosc w ON w.flw_IdObiektu = d.dok_Id AND w.flw_IdGrupy BETWEEN 1 AND 7
    LEFT JOIN flg_Flaga f ON f.flg_Id = w.flw_IdFlagi
    LEFT JOIN tb_cur_Shipment s ON s.cs_Id = (SELECT MAX(s2.cs_Id) FROM tb_cur_Shipment s2 WHERE s2.cs_do_Id = d.dok_Id)
WHERE d.dok_Id IN (SELECT Id FROM @DocumentsIds)
ORDER BY d.dok_DataWyst, d.dok_Id
GO

-- Ids as LoadHistory sends them (a table), not the import's string.
CREATE PROCEDURE zzs_ism_HistoryLoad @DocumentsIds zztt_ism_IdList READONLY
AS
SELECT h.Id, h.DocumentId, h.UserId, h.StatusId, h.StartDate, h.EndDate, h.Timestamp, h.MainDocument,
    u.us_firstname AS UserFirstName, u.us_lastname AS UserLastName, ISNULL(d.dok_Typ, 0) AS DocumentType
FROM zzt_ism_History h LEFT JOIN tb_usr_User u ON u.us_id = h.UserId LEFT JOIN dok_Dokument d ON d.dok_Id = h.DocumentId
WHERE h.DocumentId IN (SELECT Id FROM @DocumentsIds)
ORDER BY h.Id
GO

-- History of the documents that went into @IdRelatedDocument and of pickings started from it.
-- Parameter as LoadHistoryByRelatedDocumentId sends it (@IdRelatedDocument), not the import's @RelatedDocumetId.
CREATE PROCEDURE zzs_ism_HistoryByRelatedDocumentIdLoad @IdRelatedDocument int
AS
SELECT h.Id, h.DocumentId, h.UserId, h.StatusId, h.StartDate, h.EndDate, h.Timestamp, h.MainDocument,
    u.us_firstname AS UserFirstName, u.us_lastname AS UserLastName, ISNULL(d.dok_Typ, 0) AS DocumentType
FROM zzt_ism_History h LEFT JOIN tb_usr_User u ON u.us_id = h.UserId LEFT JOIN dok_Dokument d ON d.dok_Id = h.DocumentId
WHERE h.MainDocument = @IdRelatedDocument OR d.dok_DoDokId = @IdRelatedDocument
ORDER BY h.Id
GO

-- History of the document that @DocumentId went into.
CREATE PROCEDURE zzs_ism_RelatedDocumentHistoryGet @DocumentId int
AS
SELECT h.Id, h.DocumentId, h.UserId, h.StatusId, h.StartDate, h.EndDate, h.Timestamp, h.MainDocument,
    u.us_firstname AS UserFirstName, u.us_lastname AS UserLastName, ISNULL(d.dok_Typ, 0) AS DocumentType
FROM zzt_ism_History h LEFT JOIN tb_usr_User u ON u.us_id = h.UserId LEFT JOIN dok_Dokument d ON d.dok_Id = h.DocumentId
WHERE h.DocumentId IN (SELECT x.dok_DoDokId FROM dok_Dokument x WHERE x.dok_Id = @DocumentId)
ORDER BY h.Id
GO

-- Documents of the listed types issued in [@DateFrom, @DateTo], or the one document @DocumentId (not 0).
-- Unless asked for, shipments made for an invoice (automatic WZ), realized sales orders and advance
-- orders are left out. When either flag list has ids, only documents carrying one of those flags;
-- @GetOnlyCompletingDocument: only documents in picking (an in-progress flag, or locked by @UserName).
-- Parameters as the unit of work's DocumentViewsGet sends them (tables, @DocumentId, @ShowAutoSO,
-- @FlagsCompltionInProgressIds, @GetOnlyCompletingDocument), not the import's.
CREATE PROCEDURE zzs_ism_DocumentViewsGet @DocumentId int = 0, @DocumentsTypes zztt_ism_IdList READONLY, @ShowAutoWS bit = 0, @ShowAutoSO bit = 0,
    @ShowAdvanceSalesOrder bit = 0, @DateFrom datetime = NULL, @DateTo datetime = NULL, @FlagsToCompletionIds zztt_ism_IdList READONLY,
    @FlagsCompltionInProgressIds zztt_ism_IdList READONLY, @UserName nvarchar(100) = NULL, @GetOnlyCompletingDocument bit = 0
AS
SELECT v.Id, v.RelativeDocumentId, v.Type, v.SubType, v.WarehouseId, v.Number, v.ExtendedNumber, v.FullNumber, v.DateIssued, v.PayerId, v.RecipientId,
    v.RelativeDocumentFullNumber, v.PersonIssued, v.NetValue, v.GrossValue, v.Remarks, v.EndDate, v.Status
FROM zzv_ism_Document v
WHERE ((ISNULL(@DocumentId, 0) <> 0 AND v.Id = @DocumentId)
        OR (ISNULL(@DocumentId, 0) = 0 AND v.Type IN (SELECT Id FROM @DocumentsTypes) AND v.DateIssued >= @DateFrom AND v.DateIssued <= @DateTo))
    AND (@ShowAutoWS = 1 OR v.Type <> 11 OR NOT EXISTS (SELECT 1 FROM dok_Dokument r WHERE r.dok_Id = v.RelativeDocumentId AND r.dok_Typ = 2))
    AND (@ShowAutoSO = 1 OR v.Type <> 16 OR v.Status <> 8)
    AND (@ShowAdvanceSalesOrder = 1 OR v.Type <> 16 OR v.SubType <> 1)
    AND ((NOT EXISTS (SELECT 1 FROM @FlagsToCompletionIds) AND NOT EXISTS (SELECT 1 FROM @FlagsCompltionInProgressIds))
        OR EXISTS (SELECT 1 FROM flg_Wartosc w WHERE w.flw_IdObiektu = v.Id AND w.flw_IdGrupy BETWEEN 1 AND 7
            AND (w.flw_IdFlagi IN (SELECT Id FROM @FlagsToCompletionIds) OR w.flw_IdFlagi IN (SELECT Id FROM @FlagsCompltionInProgressIds))))
    AND (@GetOnlyCompletingDocument = 0
        OR EXISTS (SELECT 1 FROM flg_Wartosc w WHERE w.flw_IdObiektu = v.Id AND w.flw_IdGrupy BETWEEN 1 AND 7 AND w.flw_IdFlagi IN (SELECT Id FROM @FlagsCompltionInProgressIds))
        OR EXISTS (SELECT 1 FROM zzt_ism_Blockade b WHERE b.ObjectId = v.Id AND b.[User] = @UserName))
ORDER BY v.DateIssued, v.Id
GO

-- Own fields defined for an object type; 0 (or NULL) for the field type means every type.
CREATE PROCEDURE zzs_ism_ExtendedOwnFieldGet @pwp_TypObiektu int, @pwp_Typ int
AS
SELECT pwp_Id AS Id, pwp_Nazwa AS Name FROM pwp_PoleWlasne WHERE pwp_TypObiektu = @pwp_TypObiektu AND (ISNULL(@pwp_Typ, 0) = 0 OR pwp_Typ = @pwp_Typ) ORDER BY pwp_Nazwa
GO

CREATE PROCEDURE zzs_ism_DocumentBasicDataLoad @do_Id int
AS
SELECT dok_Id AS Id, dok_NrPelny AS FullNumber, dok_Typ AS Type, ISNULL(dok_Podtyp, 0) AS Subtype, ISNULL(dok_Status, 0) AS Status, dok_StatusEx AS StatusEx
FROM dok_Dokument WHERE dok_Id = @do_Id
GO

-- Lines of sales order @nDoId with the quantity that document @nDoDokId did not cover (Quantity, in the
-- line's unit); only lines with something left unless @bMin = 1.
CREATE PROCEDURE zzs_ism_DifferentialLineDataGet @nDoId int, @nDoDokId int, @bMin bit = 0
AS
SELECT x.ob_CenaBrutto, x.ob_CenaNetto, x.ob_IloscMag, x.ob_Jm, x.ob_Opis, x.ob_Rabat, x.ob_TowId, x.ob_VatId, x.ss_AkcyzaKwota, x.ss_DokLp, x.ss_Przel, x.Quantity
FROM (
    SELECT CAST(ISNULL(p.ob_CenaNetto, 0) * (100 - ISNULL(p.ob_Rabat, 0)) / 100.0 * (100 + ISNULL(v.vat_Stawka, 0)) / 100.0 AS decimal(18,4)) AS ob_CenaBrutto,
        CAST(ISNULL(p.ob_CenaNetto, 0) AS decimal(18,4)) AS ob_CenaNetto, CAST(ISNULL(p.ob_Ilosc, 0) * ISNULL(j.jm_Przelicznik, 1) AS decimal(18,4)) AS ob_IloscMag,
        p.ob_Jm, p.ob_Opis, ISNULL(p.ob_Rabat, 0) AS ob_Rabat, ISNULL(p.ob_TowId, 0) AS ob_TowId, ISNULL(p.ob_VatId, 0) AS ob_VatId,
        CAST(NULL AS decimal(18,4)) AS ss_AkcyzaKwota, (SELECT COUNT(*) FROM dok_Pozycja q WHERE q.ob_DokId = p.ob_DokId AND q.ob_Id <= p.ob_Id) AS ss_DokLp,
        ISNULL(j.jm_Przelicznik, 1) AS ss_Przel,
        CAST(ISNULL(p.ob_Ilosc, 0) - ISNULL((SELECT SUM(c.ob_Ilosc) FROM dok_Pozycja c WHERE c.ob_DokId = @nDoDokId AND c.ob_TowId = p.ob_TowId), 0) AS decimal(18,4)) AS Quantity,
        p.ob_Id
    FROM dok_Pozycja p LEFT JOIN vat_Stawka v ON v.vat_Id = p.ob_VatId LEFT JOIN jm_JednMiary j ON j.jm_IdTowar = p.ob_TowId AND j.jm_IdJednMiary = p.ob_Jm
    WHERE p.ob_DokId = @nDoId) x
WHERE @bMin = 1 OR x.Quantity > 0
ORDER BY x.ob_Id
GO

CREATE PROCEDURE zzs_ism_SalesOrderStatusUpdate @do_Id int, @dok_Status int, @dok_StatusEx int
AS
UPDATE dok_Dokument SET dok_Status = @dok_Status, dok_StatusEx = @dok_StatusEx WHERE dok_Id = @do_Id AND dok_Typ = 16
GO

-- Links sales order @do_Id to the document it went into.
CREATE PROCEDURE zzs_ism_DifferentialSalesOrderDataSet @do_Id int, @dok_DoDokId int
AS
UPDATE dok_Dokument SET dok_DoDokId = @dok_DoDokId WHERE dok_Id = @do_Id
GO

-- As zzs_ism_DocumentViewsGet, with comma-separated type and flag ids (empty flags: any) and a customer
-- (0: any payer).
CREATE PROCEDURE zzs_ism_DocumentViewsByFilterGet @DocumentsTypes nvarchar(1000), @ShowAutoWS bit, @ShowRealizedSO bit, @ShowAdvanceSalesOrder bit,
    @DateFrom datetime, @DateTo datetime, @FilterFlag nvarchar(1000), @CustomerId int
AS
SELECT v.Id, v.RelativeDocumentId, v.Type, v.SubType, v.WarehouseId, v.Number, v.ExtendedNumber, v.FullNumber, v.DateIssued, v.PayerId, v.RecipientId,
    v.RelativeDocumentFullNumber, v.PersonIssued, v.NetValue, v.GrossValue, v.Remarks, v.EndDate, v.Status
FROM zzv_ism_Document v
WHERE ',' + @DocumentsTypes + ',' LIKE '%,' + CAST(v.Type AS nvarchar(10)) + ',%'
    AND v.DateIssued >= @DateFrom AND v.DateIssued <= @DateTo
    AND (@ShowAutoWS = 1 OR v.Type <> 11 OR NOT EXISTS (SELECT 1 FROM dok_Dokument r WHERE r.dok_Id = v.RelativeDocumentId AND r.dok_Typ = 2))
    AND (@ShowRealizedSO = 1 OR v.Type <> 16 OR v.Status <> 8)
    AND (@ShowAdvanceSalesOrder = 1 OR v.Type <> 16 OR v.SubType <> 1)
    AND (ISNULL(@FilterFlag, '') = '' OR EXISTS (SELECT 1 FROM flg_Wartosc w WHERE w.flw_IdObiektu = v.Id AND w.flw_IdGrupy BETWEEN 1 AND 7
        AND ',' + @FilterFlag + ',' LIKE '%,' + CAST(w.flw_IdFlagi AS nvarchar(10)) + ',%'))
    AND (ISNULL(@CustomerId, 0) = 0 OR v.PayerId = @CustomerId)
ORDER BY v.DateIssued, v.Id
GO

-- The delivery address for a document: first the customer's additional address chosen in the document's
-- own field @pwp_Nazwa (object type @pwp_TypObiektu, value: the address id), then the customer's
-- additional address of priority @Priority, then the address the document was issued with, then the
-- customer's registration address.
CREATE PROCEDURE zzs_ism_CustomerAddressGet @do_Id int, @cu_Id int, @Priority int, @pwp_TypObiektu int, @pwp_Nazwa nvarchar(50)
AS
SELECT TOP 1 a.Address FROM (
    SELECT 1 AS Ord, ISNULL(c.ca_Name, '') + ', ' + ISNULL(c.ca_Street, '') + ', ' + ISNULL(c.ca_PostCode, '') + ' ' + ISNULL(c.ca_City, '') AS Address
    FROM tb_cus_Address c JOIN pwd_WartoscPola pd ON pd.pwd_Wartosc = CAST(c.ca_Id AS nvarchar(20)) JOIN pwp_PoleWlasne pp ON pp.pwp_Id = pd.pwd_IdPola
    WHERE c.ca_cu_Id = @cu_Id AND pd.pwd_IdObiektu = @do_Id AND pp.pwp_Nazwa = @pwp_Nazwa AND pp.pwp_TypObiektu = @pwp_TypObiektu
    UNION ALL
    SELECT 2, ISNULL(c.ca_Name, '') + ', ' + ISNULL(c.ca_Street, '') + ', ' + ISNULL(c.ca_PostCode, '') + ' ' + ISNULL(c.ca_City, '')
    FROM tb_cus_Address c WHERE c.ca_cu_Id = @cu_Id AND c.ca_Priority = @Priority
    UNION ALL
    SELECT 3, ISNULL(h.adrh_Nazwa, '') + ', ' + ISNULL(h.adrh_Adres, '')
    FROM dok_Dokument d JOIN adrh_HistoriaAdresu h ON h.adrh_Id = d.dok_OdbiorcaAdreshId WHERE d.dok_Id = @do_Id
    UNION ALL
    SELECT 4, AddressFullName FROM zzv_ism_RegistrationAddress WHERE ObjectId = @cu_Id AND AddressType = 1) a
ORDER BY a.Ord
GO

-- Saved serial numbers containing @snl_SerialNumber (all when empty), with their line's product and document.
CREATE PROCEDURE zzs_ism_SerialNumberGet @snl_SerialNumber nvarchar(100)
AS
SELECT s.SerialNumber, t.tw_Nazwa AS ProductName, t.tw_Symbol AS ProductSymbol, d.dok_NrPelny AS DocumentNumber, ISNULL(d.dok_Id, 0) AS DocumentId,
    d.dok_DoDokId AS MainDocumentId, s.SystemLineId AS DocumentLineId
FROM zzt_ism_SerialNumberLine s LEFT JOIN dok_Pozycja p ON p.ob_Id = s.SystemLineId LEFT JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId
    LEFT JOIN tw_Towar t ON t.tw_Id = p.ob_TowId
WHERE ISNULL(@snl_SerialNumber, '') = '' OR s.SerialNumber LIKE '%' + @snl_SerialNumber + '%'
ORDER BY s.Id
GO

-- How many users hold picking locks now; the number the licence allows is the licence's, not stored here.
CREATE PROCEDURE zzs_ism_UsedModuleDataGet @snl_SerialNumber nvarchar(100) = ''
AS
SELECT 'IssueManagement' AS Module, CAST(NULL AS int) AS Quantity, COUNT(DISTINCT UserIdInsert) AS QuantityInUse FROM zzt_ism_Blockade
GO

CREATE PROCEDURE zzs_ism_PaymentDocumentDataGet @do_id int
AS
SELECT dok_PlatTermin AS TradeCreditTerm, dok_KredytId AS TradeCreditId, dok_KwKredyt AS TradeCreditValue FROM dok_Dokument WHERE dok_Id = @do_id
GO

-- One row: the comma-separated ids of the customers whose documents are not printed (NULL when none).
CREATE PROCEDURE zzs_ism_CustomerForWhomDocumentShouldNotBePrintedListGet
AS
SELECT STRING_AGG(CAST(CustomerId AS nvarchar(20)), ',') FROM zzt_ism_PrintPattern WHERE Quantity = 0 AND CustomerId IS NOT NULL
GO

CREATE PROCEDURE zzs_ism_PrintPatternDataGet @cu_Id int, @do_Id int, @UserId int, @WorkstationName nvarchar(100)
AS
SELECT TOP 1 pp.PrintPattern, pp.PrintName, pp.Quantity FROM zzt_ism_PrintPattern pp
WHERE (pp.CustomerId IS NULL OR pp.CustomerId = @cu_Id) AND (pp.UserId IS NULL OR pp.UserId = @UserId)
    AND (pp.WorkstationName IS NULL OR pp.WorkstationName = @WorkstationName)
    AND (pp.DocumentType IS NULL OR pp.DocumentType IN (SELECT dok_Typ FROM dok_Dokument WHERE dok_Id = @do_Id))
ORDER BY CASE WHEN pp.CustomerId IS NULL THEN 0 ELSE 8 END + CASE WHEN pp.DocumentType IS NULL THEN 0 ELSE 4 END
    + CASE WHEN pp.UserId IS NULL THEN 0 ELSE 2 END + CASE WHEN pp.WorkstationName IS NULL THEN 0 ELSE 1 END DESC, pp.Id
GO

-- The product's units; a unit (empty: any) and a converter (0: any) narrow them.
CREATE PROCEDURE zzs_ism_MeasurementConverterGet @jm_IdTowar int, @jm_IdJednMiary nvarchar(10), @jm_Przelicznik decimal(18,4)
AS
SELECT jm_IdTowar AS ProductId, jm_IdJednMiary AS UoM, jm_Przelicznik AS MeasurementConverter FROM jm_JednMiary
WHERE jm_IdTowar = @jm_IdTowar AND (ISNULL(@jm_IdJednMiary, '') = '' OR jm_IdJednMiary = @jm_IdJednMiary)
    AND (ISNULL(@jm_Przelicznik, 0) = 0 OR jm_Przelicznik = @jm_Przelicznik)
ORDER BY jm_Typ, jm_Id
GO
