-- Product sets of 007_ProductSetAPI (Cl_ProductSetAPI): recipes of set products (psr_SetType 1 real,
-- 2 virtual; psr_Quantity: how many sets the recipe makes), their components (psc_PriceType 1 a price
-- level given by its GUID in psc_PriceLevel, 2 the own price psc_PriceValue) and the recipe a document
-- line (dlr_dl_Id = dok_Pozycja.ob_Id) was sold with. Prices come from spSub_CenyPoziom_N (002's script).
CREATE TABLE tb_prd_ProductSetRecipe (
    psr_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, psr_pr_Id int NOT NULL, psr_Name nvarchar(100) NULL,
    psr_Quantity decimal(18,4) NOT NULL, psr_SetType smallint NOT NULL
);
CREATE TABLE tb_prd_ProductSetComponent (
    psc_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, psc_psr_Id int NOT NULL REFERENCES tb_prd_ProductSetRecipe (psr_Id),
    psc_pr_Id int NOT NULL, psc_jm_Id int NULL, psc_QuanType smallint NOT NULL, psc_Quantity decimal(18,4) NOT NULL,
    psc_PriceType smallint NOT NULL, psc_PriceLevel nvarchar(50) NULL, psc_PriceValue money NULL
);
CREATE TABLE tb_prd_DocumentLineRecipe (
    dlr_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, dlr_dl_Id int NOT NULL, dlr_psr_Id int NOT NULL REFERENCES tb_prd_ProductSetRecipe (psr_Id)
);
GO

CREATE PROCEDURE sp_prd_DocumentLineRecipeBondGet @dlr_dl_Id int
AS
SELECT b.dlr_dl_Id AS DocLineId, p.ob_TowId AS SystemProductId, p.ob_Ilosc AS DocumentLineQuantity, p.ob_Jm AS DocumentLineUoM,
    r.psr_Id AS RecipeId, r.psr_Quantity AS RecipeQuantity, r.psr_SetType AS SetType, r.psr_pr_Id AS SetSystemProductId
FROM tb_prd_DocumentLineRecipe b JOIN tb_prd_ProductSetRecipe r ON r.psr_Id = b.dlr_psr_Id LEFT JOIN dok_Pozycja p ON p.ob_Id = b.dlr_dl_Id
WHERE b.dlr_dl_Id = @dlr_dl_Id
GO

-- Components of a recipe with their unit (the product's base unit when none is set) and sale VAT rate.
CREATE PROCEDURE sp_prd_ProductSetComponentAPIGet @psc_psr_id int
AS
SELECT c.psc_Id AS Id, c.psc_psr_Id AS RecipeId, c.psc_pr_Id AS SystemProductId, c.psc_pr_Id AS WarId, j.jm_Id AS UoMId,
    ISNULL(j.jm_IdJednMiary, t.tw_JednMiary) AS UoM, ISNULL(j.jm_Przelicznik, 1) AS UoMCur, c.psc_QuanType AS QuanType, c.psc_Quantity AS Quantity,
    c.psc_PriceType AS PriceType, c.psc_PriceLevel AS PriceLevel, c.psc_PriceValue AS PriceValue, ISNULL(v.vat_Stawka, 0) AS VatRate
FROM tb_prd_ProductSetComponent c JOIN tw_Towar t ON t.tw_Id = c.psc_pr_Id
    LEFT JOIN jm_JednMiary j ON j.jm_Id = c.psc_jm_Id LEFT JOIN vat_Stawka v ON v.vat_Id = t.tw_IdVatSp
WHERE c.psc_psr_Id = @psc_psr_id
ORDER BY c.psc_Id
GO
