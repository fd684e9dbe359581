-- Database objects 003_IssueManagement names itself: the Fashion models and variants (ClM_Model,
-- ClM_Variant, the tb_var_Model check in the settings) and the tables whose presence tells that the
-- shipping and additional-address modules are installed (Cl_DatabaseHelper).

-- Models and variants of an object (vm_obid/vv_obid: product id; vm_obtype/vv_obtype: E_ObjectType);
-- the five ids are dictionary values (tb_dic_Value) such as colour or size.
CREATE TABLE tb_var_Model (
    vm_id int IDENTITY(1,1) NOT NULL PRIMARY KEY, vm_symbol nvarchar(20) NOT NULL, vm_name nvarchar(100) NULL,
    vm_obid int NOT NULL, vm_obtype tinyint NOT NULL,
    vm_xv_id1 int NULL, vm_xv_id2 int NULL, vm_xv_id3 int NULL, vm_xv_id4 int NULL, vm_xv_id5 int NULL
);
CREATE TABLE tb_var_Variant (
    vv_id int IDENTITY(1,1) NOT NULL PRIMARY KEY, vv_symbol nvarchar(20) NOT NULL, vv_name nvarchar(100) NULL,
    vv_obid int NOT NULL, vv_obtype tinyint NOT NULL, vv_vm_id int NULL,
    vv_xv_id1 int NULL, vv_xv_id2 int NULL, vv_xv_id3 int NULL, vv_xv_id4 int NULL, vv_xv_id5 int NULL
);
-- Shipments made for documents (cs_do_Id), with the shipment template used.
CREATE TABLE tb_cur_Shipment (cs_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, cs_do_Id int NOT NULL, cs_TemplateId int NOT NULL, cs_TemplateName nvarchar(100) NULL, cs_Number nvarchar(50) NULL);
-- Additional addresses of customers (ca_cu_Id), ca_Priority 1 first.
CREATE TABLE tb_cus_Address (ca_Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, ca_cu_Id int NOT NULL, ca_Priority int NOT NULL, ca_Name nvarchar(255) NULL, ca_Street nvarchar(100) NULL, ca_PostCode nvarchar(10) NULL, ca_City nvarchar(50) NULL);
GO

-- By id, or (id 0) by the object it belongs to; 0 for the object id means any.
CREATE PROCEDURE sp_var_ModelGet @vm_id int = 0, @vm_obid int = 0, @vm_obtype tinyint
AS
SELECT vm_id, vm_symbol, vm_name, vm_obid, vm_obtype, vm_xv_id1, vm_xv_id2, vm_xv_id3, vm_xv_id4, vm_xv_id5 FROM tb_var_Model
WHERE (ISNULL(@vm_id, 0) = 0 OR vm_id = @vm_id) AND (ISNULL(@vm_obid, 0) = 0 OR vm_obid = @vm_obid) AND vm_obtype = @vm_obtype
ORDER BY vm_id
GO

CREATE PROCEDURE sp_var_VariantGet @vv_id int = 0, @vv_obid int = 0, @vv_obtype tinyint
AS
SELECT vv_id, vv_symbol, vv_name, vv_obid, vv_obtype, vv_vm_id, vv_xv_id1, vv_xv_id2, vv_xv_id3, vv_xv_id4, vv_xv_id5 FROM tb_var_Variant
WHERE (ISNULL(@vv_id, 0) = 0 OR vv_id = @vv_id) AND (ISNULL(@vv_obid, 0) = 0 OR vv_obid = @vv_obid) AND vv_obtype = @vv_obtype
ORDER BY vv_id
GO
