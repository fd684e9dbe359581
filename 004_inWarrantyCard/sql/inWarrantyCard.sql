-- Warranty cards of 004_inWarrantyCard (WarrantyCardContextContainer, DAL.WarrantyCardContext.*):
-- cards of a document (wa_do_Id), their lines (wl_dl_Id: the document line) with serial numbers, the
-- print log of each card and of single serial numbers. The sp_war_* procedures are the context's
-- function imports; the Insert ones answer the new id as decimal.
CREATE TABLE tb_war_Warranty (
    wa_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    wa_do_Id int NOT NULL, wa_DocumentNumber nvarchar(50) NULL, wa_cu_Id int NULL,
    wa_Number int NULL, wa_NumberFull nvarchar(50) NULL, wa_IssueDate datetime NOT NULL, wa_Active bit NOT NULL,
    wa_us_IdInsert int NOT NULL, wa_UserNameInsert nvarchar(100) NULL, wa_DateInsert datetime NOT NULL,
    wa_us_IdUpdate int NULL, wa_UserNameUpdate nvarchar(100) NULL, wa_DateUpdate datetime NULL
);
CREATE TABLE tb_war_Line (
    wl_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    wl_wa_Id int NOT NULL REFERENCES tb_war_Warranty (wa_Id), wl_pr_Id int NOT NULL, wl_dl_Id int NOT NULL,
    wl_Count decimal(18,4) NOT NULL, wl_Manufacturer nvarchar(100) NULL, wl_EAN nvarchar(50) NULL,
    wl_Symbol nvarchar(50) NULL, wl_Name nvarchar(255) NULL, wl_DueDate datetime NULL, wl_Order int NOT NULL
);
CREATE TABLE tb_war_SerialNumber (
    wsn_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    wsn_wl_Id int NOT NULL REFERENCES tb_war_Line (wl_Id), wsn_SerialNumber nvarchar(100) NULL, wsn_Order int NOT NULL
);
CREATE TABLE tb_war_Print (
    wp_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    wp_wa_Id int NOT NULL REFERENCES tb_war_Warranty (wa_Id), wp_us_Id int NOT NULL, wp_UserName nvarchar(100) NULL, wp_Date datetime NOT NULL
);
CREATE TABLE tb_war_SerialNumberPrint (
    wsp_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    wsp_SerialNumber nvarchar(100) NULL, wsp_us_Id int NOT NULL, wsp_UserName nvarchar(100) NULL, wsp_Date datetime NOT NULL
);
GO

CREATE PROCEDURE sp_war_WarrantyInsert @wa_do_Id int, @wa_DocumentNumber nvarchar(50), @wa_cu_Id int, @wa_Number int, @wa_NumberFull nvarchar(50),
    @wa_IssueDate datetime, @wa_Active bit, @wa_us_IdInsert int, @wa_UserNameInsert nvarchar(100)
AS
INSERT INTO tb_war_Warranty (wa_do_Id, wa_DocumentNumber, wa_cu_Id, wa_Number, wa_NumberFull, wa_IssueDate, wa_Active, wa_us_IdInsert, wa_UserNameInsert, wa_DateInsert)
VALUES (@wa_do_Id, @wa_DocumentNumber, @wa_cu_Id, @wa_Number, @wa_NumberFull, @wa_IssueDate, @wa_Active, @wa_us_IdInsert, @wa_UserNameInsert, GETDATE())
SELECT CAST(wa_Id AS decimal(38,0)) AS ID, wa_DateInsert AS DateInsert FROM tb_war_Warranty WHERE wa_Id = SCOPE_IDENTITY()
GO

CREATE PROCEDURE sp_war_WarrantyUpdate @wa_Id int, @wa_do_Id int, @wa_DocumentNumber nvarchar(50), @wa_cu_Id int, @wa_Number int, @wa_NumberFull nvarchar(50),
    @wa_IssueDate datetime, @wa_Active bit, @wa_us_IdUpdate int, @wa_UserNameUpdate nvarchar(100)
AS
UPDATE tb_war_Warranty SET wa_do_Id = @wa_do_Id, wa_DocumentNumber = @wa_DocumentNumber, wa_cu_Id = @wa_cu_Id, wa_Number = @wa_Number,
    wa_NumberFull = @wa_NumberFull, wa_IssueDate = @wa_IssueDate, wa_Active = @wa_Active, wa_us_IdUpdate = @wa_us_IdUpdate,
    wa_UserNameUpdate = @wa_UserNameUpdate, wa_DateUpdate = GETDATE()
WHERE wa_Id = @wa_Id
SELECT wa_DateUpdate FROM tb_war_Warranty WHERE wa_Id = @wa_Id
GO

-- Deletes the card with its lines, their serial numbers and its print log.
CREATE PROCEDURE sp_war_WarrantyDelete @wa_Id int
AS
DELETE FROM tb_war_SerialNumber WHERE wsn_wl_Id IN (SELECT wl_Id FROM tb_war_Line WHERE wl_wa_Id = @wa_Id)
DELETE FROM tb_war_Line WHERE wl_wa_Id = @wa_Id
DELETE FROM tb_war_Print WHERE wp_wa_Id = @wa_Id
DELETE FROM tb_war_Warranty WHERE wa_Id = @wa_Id
GO

CREATE PROCEDURE sp_war_LineInsert @wl_wa_Id int, @wl_pr_Id int, @wl_dl_Id int, @wl_Count decimal(18,4), @wl_Manufacturer nvarchar(100),
    @wl_EAN nvarchar(50), @wl_Symbol nvarchar(50), @wl_Name nvarchar(255), @wl_Order int, @wl_DueDate datetime
AS
INSERT INTO tb_war_Line (wl_wa_Id, wl_pr_Id, wl_dl_Id, wl_Count, wl_Manufacturer, wl_EAN, wl_Symbol, wl_Name, wl_Order, wl_DueDate)
VALUES (@wl_wa_Id, @wl_pr_Id, @wl_dl_Id, @wl_Count, @wl_Manufacturer, @wl_EAN, @wl_Symbol, @wl_Name, @wl_Order, @wl_DueDate)
SELECT CAST(SCOPE_IDENTITY() AS decimal(38,0))
GO

CREATE PROCEDURE sp_war_LineUpdate @wl_id int, @wl_wa_Id int, @wl_pr_Id int, @wl_dl_Id int, @wl_Count decimal(18,4), @wl_Manufacturer nvarchar(100),
    @wl_EAN nvarchar(50), @wl_Symbol nvarchar(50), @wl_Name nvarchar(255), @wl_DueDate datetime, @wl_Order int
AS
UPDATE tb_war_Line SET wl_wa_Id = @wl_wa_Id, wl_pr_Id = @wl_pr_Id, wl_dl_Id = @wl_dl_Id, wl_Count = @wl_Count, wl_Manufacturer = @wl_Manufacturer,
    wl_EAN = @wl_EAN, wl_Symbol = @wl_Symbol, wl_Name = @wl_Name, wl_DueDate = @wl_DueDate, wl_Order = @wl_Order
WHERE wl_Id = @wl_id
GO

CREATE PROCEDURE sp_war_LineDelete @wl_id int
AS
DELETE FROM tb_war_SerialNumber WHERE wsn_wl_Id = @wl_id
DELETE FROM tb_war_Line WHERE wl_Id = @wl_id
GO

CREATE PROCEDURE sp_war_SerialNumberInsert @wsn_wl_Id int, @wsn_SerialNumber nvarchar(100), @wsn_Order int
AS
INSERT INTO tb_war_SerialNumber (wsn_wl_Id, wsn_SerialNumber, wsn_Order) VALUES (@wsn_wl_Id, @wsn_SerialNumber, @wsn_Order)
SELECT CAST(SCOPE_IDENTITY() AS decimal(38,0))
GO

CREATE PROCEDURE sp_war_SerialNumberUpdate @wsn_Id int, @wsn_wl_Id int, @wsn_SerialNumber nvarchar(100), @wsn_Order int
AS
UPDATE tb_war_SerialNumber SET wsn_wl_Id = @wsn_wl_Id, wsn_SerialNumber = @wsn_SerialNumber, wsn_Order = @wsn_Order WHERE wsn_Id = @wsn_Id
GO

CREATE PROCEDURE sp_war_SerialNumberDelete @wsn_Id int
AS
DELETE FROM tb_war_SerialNumber WHERE wsn_Id = @wsn_Id
GO

CREATE PROCEDURE sp_war_PrintInsert @wp_wa_Id int, @wp_us_Id int, @wp_UserName nvarchar(100), @wp_Date datetime
AS
INSERT INTO tb_war_Print (wp_wa_Id, wp_us_Id, wp_UserName, wp_Date) VALUES (@wp_wa_Id, @wp_us_Id, @wp_UserName, @wp_Date)
SELECT CAST(SCOPE_IDENTITY() AS decimal(38,0))
GO

CREATE PROCEDURE sp_war_PrintUpdate @wp_Id int, @wp_wa_Id int, @wp_us_Id int, @wp_UserName nvarchar(100), @wp_Date datetime
AS
UPDATE tb_war_Print SET wp_wa_Id = @wp_wa_Id, wp_us_Id = @wp_us_Id, wp_UserName = @wp_UserName, wp_Date = @wp_Date WHERE wp_Id = @wp_Id
GO

CREATE PROCEDURE sp_war_PrintDelete @wp_Id int
AS
DELETE FROM tb_war_Print WHERE wp_Id = @wp_Id
GO
