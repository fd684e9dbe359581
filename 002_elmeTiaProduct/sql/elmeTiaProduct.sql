-- Price procedures of 002_elmeTiaProduct (Cl_SubiektNavireoPriceManager) and 007_ProductSetAPI (Cl_PriceManager):
-- spSub_CenyPoziom_N, N = the E_PriceType position of the price kind. Each writes the product's price into
-- its output parameter, 0 when there is none. Prices are net; existing deliveries are those with stock left.
-- Kinds that depend on a customer take @KhId, those in a currency @Waluta (wal_Id) and answer in @CenaWaluta.

-- 0: base price: the product's price on level 0
CREATE PROCEDURE spSub_CenyPoziom_0 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT tc_CenaNetto FROM tc_Cena WHERE tc_IdTowar = @TowId AND tc_Poziom = 0), 0)
GO

-- 1: latest delivery
CREATE PROCEDURE spSub_CenyPoziom_1 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 dv_Cena FROM dv_Dostawa WHERE dv_IdTowar = @TowId ORDER BY dv_Data DESC, dv_Id DESC), 0)
GO

-- 2: average of existing deliveries weighted by quantity left
CREATE PROCEDURE spSub_CenyPoziom_2 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT SUM(dv_Cena * dv_IloscPozostala) * 1.0 / SUM(dv_IloscPozostala) FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IloscPozostala > 0), 0)
GO

-- 3: arithmetic average of existing deliveries
CREATE PROCEDURE spSub_CenyPoziom_3 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT AVG(dv_Cena) FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IloscPozostala > 0), 0)
GO

-- 4: oldest existing delivery
CREATE PROCEDURE spSub_CenyPoziom_4 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 dv_Cena FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IloscPozostala > 0 ORDER BY dv_Data, dv_Id), 0)
GO

-- 5: newest existing delivery
CREATE PROCEDURE spSub_CenyPoziom_5 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 dv_Cena FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IloscPozostala > 0 ORDER BY dv_Data DESC, dv_Id DESC), 0)
GO

-- 6: lowest existing delivery
CREATE PROCEDURE spSub_CenyPoziom_6 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT MIN(dv_Cena) FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IloscPozostala > 0), 0)
GO

-- 7: highest existing delivery
CREATE PROCEDURE spSub_CenyPoziom_7 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT MAX(dv_Cena) FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IloscPozostala > 0), 0)
GO

-- 8: lowest delivery
CREATE PROCEDURE spSub_CenyPoziom_8 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT MIN(dv_Cena) FROM dv_Dostawa WHERE dv_IdTowar = @TowId), 0)
GO

-- 9: highest delivery
CREATE PROCEDURE spSub_CenyPoziom_9 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT MAX(dv_Cena) FROM dv_Dostawa WHERE dv_IdTowar = @TowId), 0)
GO

-- 10: latest sale (invoice or bill of sale)
CREATE PROCEDURE spSub_CenyPoziom_10 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId WHERE p.ob_TowId = @TowId AND d.dok_Typ IN (2, 21) ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 11: latest sale to the customer
CREATE PROCEDURE spSub_CenyPoziom_11 @TowId int, @KhId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId WHERE p.ob_TowId = @TowId AND d.dok_Typ IN (2, 21) AND d.dok_PlatnikId = @KhId ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 12: latest purchase invoice
CREATE PROCEDURE spSub_CenyPoziom_12 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId WHERE p.ob_TowId = @TowId AND d.dok_Typ = 1 ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 13: latest purchase from the customer
CREATE PROCEDURE spSub_CenyPoziom_13 @TowId int, @KhId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId WHERE p.ob_TowId = @TowId AND d.dok_Typ = 1 AND d.dok_PlatnikId = @KhId ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 14: latest receipt (PZ, PW)
CREATE PROCEDURE spSub_CenyPoziom_14 @TowId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId WHERE p.ob_TowId = @TowId AND d.dok_Typ IN (10, 12) ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 15: latest sale to the customer after its discount
CREATE PROCEDURE spSub_CenyPoziom_15 @TowId int, @KhId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 p.ob_CenaNetto * (100 - ISNULL(p.ob_Rabat, 0)) / 100.0 FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId WHERE p.ob_TowId = @TowId AND d.dok_Typ IN (2, 21) AND d.dok_PlatnikId = @KhId ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 16: latest delivery from the customer
CREATE PROCEDURE spSub_CenyPoziom_16 @TowId int, @KhId int, @Cena money OUTPUT
AS
SET @Cena = ISNULL((SELECT TOP 1 dv_Cena FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IdKontrahenta = @KhId ORDER BY dv_Data DESC, dv_Id DESC), 0)
GO

-- 17: latest delivery in the currency
CREATE PROCEDURE spSub_CenyPoziom_17 @TowId int, @Waluta int, @CenaWaluta money OUTPUT
AS
SET @CenaWaluta = ISNULL((SELECT TOP 1 dv_CenaWaluta FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IdWaluty = @Waluta ORDER BY dv_Data DESC, dv_Id DESC), 0)
GO

-- 18: latest delivery from the customer in the currency
CREATE PROCEDURE spSub_CenyPoziom_18 @TowId int, @KhId int, @Waluta int, @CenaWaluta money OUTPUT
AS
SET @CenaWaluta = ISNULL((SELECT TOP 1 dv_CenaWaluta FROM dv_Dostawa WHERE dv_IdTowar = @TowId AND dv_IdWaluty = @Waluta AND dv_IdKontrahenta = @KhId ORDER BY dv_Data DESC, dv_Id DESC), 0)
GO

-- 19: latest sale in the currency (document prices are in its currency)
CREATE PROCEDURE spSub_CenyPoziom_19 @TowId int, @Waluta int, @CenaWaluta money OUTPUT
AS
SET @CenaWaluta = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId JOIN wal_Waluta w ON w.wal_Symbol = d.dok_Waluta WHERE p.ob_TowId = @TowId AND d.dok_Typ IN (2, 21) AND w.wal_Id = @Waluta ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 20: latest sale to the customer in the currency
CREATE PROCEDURE spSub_CenyPoziom_20 @TowId int, @KhId int, @Waluta int, @CenaWaluta money OUTPUT
AS
SET @CenaWaluta = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId JOIN wal_Waluta w ON w.wal_Symbol = d.dok_Waluta WHERE p.ob_TowId = @TowId AND d.dok_Typ IN (2, 21) AND w.wal_Id = @Waluta AND d.dok_PlatnikId = @KhId ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 21: latest purchase in the currency
CREATE PROCEDURE spSub_CenyPoziom_21 @TowId int, @Waluta int, @CenaWaluta money OUTPUT
AS
SET @CenaWaluta = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId JOIN wal_Waluta w ON w.wal_Symbol = d.dok_Waluta WHERE p.ob_TowId = @TowId AND d.dok_Typ = 1 AND w.wal_Id = @Waluta ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO

-- 22: latest purchase from the customer in the currency
CREATE PROCEDURE spSub_CenyPoziom_22 @TowId int, @KhId int, @Waluta int, @CenaWaluta money OUTPUT
AS
SET @CenaWaluta = ISNULL((SELECT TOP 1 p.ob_CenaNetto FROM dok_Pozycja p JOIN dok_Dokument d ON d.dok_Id = p.ob_DokId JOIN wal_Waluta w ON w.wal_Symbol = d.dok_Waluta WHERE p.ob_TowId = @TowId AND d.dok_Typ = 1 AND w.wal_Id = @Waluta AND d.dok_PlatnikId = @KhId ORDER BY d.dok_DataWyst DESC, p.ob_Id DESC), 0)
GO
