/*
 * Provides an Entity Framework DbContext over the warranty database, with five DbSets for lines,
 * prints, serial numbers, warranties and serial number prints, and one wrapper for each stored
 * procedure that inserts, updates or deletes warranties, lines, prints and serial numbers. The
 * model comes from the csdl, ssdl and msl resources named in an entity connection string, not from
 * code, so OnModelCreating refuses to run. Every wrapper follows the same pattern. Each argument
 * becomes an ObjectParameter named after its procedure parameter, a null argument becomes a typed
 * parameter with no value, and the call goes through the underlying ObjectContext. The delete
 * wrappers and the line, print and serial number updates return the int from ExecuteFunction,
 * while the insert wrappers and the warranty update return an ObjectResult.
 */
namespace inWarrantyCard.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public class WarrantyCardContextContainer : DbContext
    {
        /// <summary>
        /// Looks up the connection string named WarrantyCardContextContainer in the application
        /// configuration. It must be an entity connection string that carries the model metadata. A
        /// plain database connection string would make the context build a model from code, and
        /// OnModelCreating then throws.
        /// </summary>
        public WarrantyCardContextContainer()
            : base("name=WarrantyCardContextContainer")
        {
        }
    
        /// <summary>
        /// Turns a plain SQL Server connection string into an entity connection string. The
        /// metadata part points at the three model resources in the assembly, the provider is
        /// SqlClient, and the given string goes between the quotes of the provider connection
        /// string part. Only code in this assembly can call it.
        /// </summary>
        internal WarrantyCardContextContainer(string vrpConnectionString)
            : base("metadata=res://*/DAL.WarrantyCardContext.csdl|res://*/DAL.WarrantyCardContext.ssdl|res://*/DAL.WarrantyCardContext.msl;provider=System.Data.SqlClient;provider connection string=\"" + vrpConnectionString + "\";")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it builds a model from code. The metadata
        /// connection strings above never reach it, so the exception means the context was given a
        /// connection without model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each set queries and tracks one entity type from the model, and Add on a set queues an
        /// insert that runs at the next SaveChanges.
        /// </summary>
        public DbSet<ClE_Line> Line { get; set; }
        public DbSet<ClE_WarrantyPrint> WarrantyPrint { get; set; }
        public DbSet<ClE_SerialNumber> SerialNumber { get; set; }
        public DbSet<ClE_Warranty> Warranty { get; set; }
        public DbSet<ClE_SerialNumberPrint> SerialNumberPrint { get; set; }

        /// <summary>
        /// Returns the count of affected rows that ExecuteFunction reports. A null id is still
        /// sent, as an int parameter with no value, so the procedure always receives its parameter.
        /// </summary>
        public virtual int sp_war_LineDelete(Nullable<int> wl_id)
        {
            var wl_idParam = wl_id.HasValue ?
                new ObjectParameter("wl_id", wl_id) :
                new ObjectParameter("wl_id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_war_LineDelete", wl_idParam);
        }
    
        /// <summary>
        /// Runs the line insert procedure and returns its result as nullable decimals. An
        /// ObjectResult can be enumerated only once, so callers read it straight away, for example
        /// with FirstOrDefault, and keep the value.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> sp_war_LineInsert(Nullable<int> wl_wa_Id, Nullable<int> wl_pr_Id, Nullable<int> wl_dl_Id, Nullable<decimal> wl_Count, string wl_Manufacturer, string wl_EAN, string wl_Symbol, string wl_Name, Nullable<int> wl_Order, Nullable<System.DateTime> wl_DueDate)
        {
            var wl_wa_IdParam = wl_wa_Id.HasValue ?
                new ObjectParameter("wl_wa_Id", wl_wa_Id) :
                new ObjectParameter("wl_wa_Id", typeof(int));
    
            var wl_pr_IdParam = wl_pr_Id.HasValue ?
                new ObjectParameter("wl_pr_Id", wl_pr_Id) :
                new ObjectParameter("wl_pr_Id", typeof(int));
    
            var wl_dl_IdParam = wl_dl_Id.HasValue ?
                new ObjectParameter("wl_dl_Id", wl_dl_Id) :
                new ObjectParameter("wl_dl_Id", typeof(int));
    
            var wl_CountParam = wl_Count.HasValue ?
                new ObjectParameter("wl_Count", wl_Count) :
                new ObjectParameter("wl_Count", typeof(decimal));
    
            // String arguments are checked against null instead of HasValue. An empty string is
            // sent as a value, while null becomes a string parameter with no value.
            var wl_ManufacturerParam = wl_Manufacturer != null ?
                new ObjectParameter("wl_Manufacturer", wl_Manufacturer) :
                new ObjectParameter("wl_Manufacturer", typeof(string));
    
            var wl_EANParam = wl_EAN != null ?
                new ObjectParameter("wl_EAN", wl_EAN) :
                new ObjectParameter("wl_EAN", typeof(string));
    
            var wl_SymbolParam = wl_Symbol != null ?
                new ObjectParameter("wl_Symbol", wl_Symbol) :
                new ObjectParameter("wl_Symbol", typeof(string));
    
            var wl_NameParam = wl_Name != null ?
                new ObjectParameter("wl_Name", wl_Name) :
                new ObjectParameter("wl_Name", typeof(string));
    
            var wl_OrderParam = wl_Order.HasValue ?
                new ObjectParameter("wl_Order", wl_Order) :
                new ObjectParameter("wl_Order", typeof(int));
    
            var wl_DueDateParam = wl_DueDate.HasValue ?
                new ObjectParameter("wl_DueDate", wl_DueDate) :
                new ObjectParameter("wl_DueDate", typeof(System.DateTime));
    
            // The function name string must match a function import in the model that the metadata
            // resources describe, or the call fails.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("sp_war_LineInsert", wl_wa_IdParam, wl_pr_IdParam, wl_dl_IdParam, wl_CountParam, wl_ManufacturerParam, wl_EANParam, wl_SymbolParam, wl_NameParam, wl_OrderParam, wl_DueDateParam);
        }
    
        /// <summary>
        /// Takes the line id first, then the same line fields as sp_war_LineInsert, and returns the
        /// affected-row count instead of a result set.
        /// </summary>
        public virtual int sp_war_LineUpdate(Nullable<int> wl_id, Nullable<int> wl_wa_Id, Nullable<int> wl_pr_Id, Nullable<int> wl_dl_Id, Nullable<decimal> wl_Count, string wl_Manufacturer, string wl_EAN, string wl_Symbol, string wl_Name, Nullable<System.DateTime> wl_DueDate, Nullable<int> wl_Order)
        {
            var wl_idParam = wl_id.HasValue ?
                new ObjectParameter("wl_id", wl_id) :
                new ObjectParameter("wl_id", typeof(int));
    
            var wl_wa_IdParam = wl_wa_Id.HasValue ?
                new ObjectParameter("wl_wa_Id", wl_wa_Id) :
                new ObjectParameter("wl_wa_Id", typeof(int));
    
            var wl_pr_IdParam = wl_pr_Id.HasValue ?
                new ObjectParameter("wl_pr_Id", wl_pr_Id) :
                new ObjectParameter("wl_pr_Id", typeof(int));
    
            var wl_dl_IdParam = wl_dl_Id.HasValue ?
                new ObjectParameter("wl_dl_Id", wl_dl_Id) :
                new ObjectParameter("wl_dl_Id", typeof(int));
    
            var wl_CountParam = wl_Count.HasValue ?
                new ObjectParameter("wl_Count", wl_Count) :
                new ObjectParameter("wl_Count", typeof(decimal));
    
            var wl_ManufacturerParam = wl_Manufacturer != null ?
                new ObjectParameter("wl_Manufacturer", wl_Manufacturer) :
                new ObjectParameter("wl_Manufacturer", typeof(string));
    
            var wl_EANParam = wl_EAN != null ?
                new ObjectParameter("wl_EAN", wl_EAN) :
                new ObjectParameter("wl_EAN", typeof(string));
    
            var wl_SymbolParam = wl_Symbol != null ?
                new ObjectParameter("wl_Symbol", wl_Symbol) :
                new ObjectParameter("wl_Symbol", typeof(string));
    
            var wl_NameParam = wl_Name != null ?
                new ObjectParameter("wl_Name", wl_Name) :
                new ObjectParameter("wl_Name", typeof(string));
    
            // In this signature the due date comes before the order, while sp_war_LineInsert takes
            // the order before the due date, so callers passing arguments by position must follow
            // each signature separately.
            var wl_DueDateParam = wl_DueDate.HasValue ?
                new ObjectParameter("wl_DueDate", wl_DueDate) :
                new ObjectParameter("wl_DueDate", typeof(System.DateTime));
    
            var wl_OrderParam = wl_Order.HasValue ?
                new ObjectParameter("wl_Order", wl_Order) :
                new ObjectParameter("wl_Order", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_war_LineUpdate", wl_idParam, wl_wa_IdParam, wl_pr_IdParam, wl_dl_IdParam, wl_CountParam, wl_ManufacturerParam, wl_EANParam, wl_SymbolParam, wl_NameParam, wl_DueDateParam, wl_OrderParam);
        }
    
        /// <summary>
        /// Deletes one print by id through its procedure and returns the affected-row count.
        /// </summary>
        public virtual int sp_war_PrintDelete(Nullable<int> wp_Id)
        {
            var wp_IdParam = wp_Id.HasValue ?
                new ObjectParameter("wp_Id", wp_Id) :
                new ObjectParameter("wp_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_war_PrintDelete", wp_IdParam);
        }
    
        /// <summary>
        /// For example, sp_war_PrintInsert(5, null, "name", date) sends wp_wa_Id with value 5, a
        /// typed int wp_us_Id with no value, and the given name and date. The procedure's decimal
        /// result comes back as a read-once ObjectResult.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> sp_war_PrintInsert(Nullable<int> wp_wa_Id, Nullable<int> wp_us_Id, string wp_UserName, Nullable<System.DateTime> wp_Date)
        {
            var wp_wa_IdParam = wp_wa_Id.HasValue ?
                new ObjectParameter("wp_wa_Id", wp_wa_Id) :
                new ObjectParameter("wp_wa_Id", typeof(int));
    
            var wp_us_IdParam = wp_us_Id.HasValue ?
                new ObjectParameter("wp_us_Id", wp_us_Id) :
                new ObjectParameter("wp_us_Id", typeof(int));
    
            var wp_UserNameParam = wp_UserName != null ?
                new ObjectParameter("wp_UserName", wp_UserName) :
                new ObjectParameter("wp_UserName", typeof(string));
    
            var wp_DateParam = wp_Date.HasValue ?
                new ObjectParameter("wp_Date", wp_Date) :
                new ObjectParameter("wp_Date", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("sp_war_PrintInsert", wp_wa_IdParam, wp_us_IdParam, wp_UserNameParam, wp_DateParam);
        }
    
        /// <summary>
        /// Takes the print id first, then the same four fields as sp_war_PrintInsert, and returns
        /// the affected-row count.
        /// </summary>
        public virtual int sp_war_PrintUpdate(Nullable<int> wp_Id, Nullable<int> wp_wa_Id, Nullable<int> wp_us_Id, string wp_UserName, Nullable<System.DateTime> wp_Date)
        {
            var wp_IdParam = wp_Id.HasValue ?
                new ObjectParameter("wp_Id", wp_Id) :
                new ObjectParameter("wp_Id", typeof(int));
    
            var wp_wa_IdParam = wp_wa_Id.HasValue ?
                new ObjectParameter("wp_wa_Id", wp_wa_Id) :
                new ObjectParameter("wp_wa_Id", typeof(int));
    
            var wp_us_IdParam = wp_us_Id.HasValue ?
                new ObjectParameter("wp_us_Id", wp_us_Id) :
                new ObjectParameter("wp_us_Id", typeof(int));
    
            var wp_UserNameParam = wp_UserName != null ?
                new ObjectParameter("wp_UserName", wp_UserName) :
                new ObjectParameter("wp_UserName", typeof(string));
    
            var wp_DateParam = wp_Date.HasValue ?
                new ObjectParameter("wp_Date", wp_Date) :
                new ObjectParameter("wp_Date", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_war_PrintUpdate", wp_IdParam, wp_wa_IdParam, wp_us_IdParam, wp_UserNameParam, wp_DateParam);
        }
    
        /// <summary>
        /// Deletes one serial number by id through its procedure and returns the affected-row
        /// count.
        /// </summary>
        public virtual int sp_war_SerialNumberDelete(Nullable<int> wsn_Id)
        {
            var wsn_IdParam = wsn_Id.HasValue ?
                new ObjectParameter("wsn_Id", wsn_Id) :
                new ObjectParameter("wsn_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_war_SerialNumberDelete", wsn_IdParam);
        }
    
        /// <summary>
        /// Sends the line id, the serial number text and its order, and returns the procedure's
        /// decimal result as a read-once ObjectResult.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> sp_war_SerialNumberInsert(Nullable<int> wsn_wl_Id, string wsn_SerialNumber, Nullable<int> wsn_Order)
        {
            var wsn_wl_IdParam = wsn_wl_Id.HasValue ?
                new ObjectParameter("wsn_wl_Id", wsn_wl_Id) :
                new ObjectParameter("wsn_wl_Id", typeof(int));
    
            var wsn_SerialNumberParam = wsn_SerialNumber != null ?
                new ObjectParameter("wsn_SerialNumber", wsn_SerialNumber) :
                new ObjectParameter("wsn_SerialNumber", typeof(string));
    
            var wsn_OrderParam = wsn_Order.HasValue ?
                new ObjectParameter("wsn_Order", wsn_Order) :
                new ObjectParameter("wsn_Order", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("sp_war_SerialNumberInsert", wsn_wl_IdParam, wsn_SerialNumberParam, wsn_OrderParam);
        }
    
        /// <summary>
        /// Takes the serial number id first, then the same three fields as
        /// sp_war_SerialNumberInsert, and returns the affected-row count.
        /// </summary>
        public virtual int sp_war_SerialNumberUpdate(Nullable<int> wsn_Id, Nullable<int> wsn_wl_Id, string wsn_SerialNumber, Nullable<int> wsn_Order)
        {
            var wsn_IdParam = wsn_Id.HasValue ?
                new ObjectParameter("wsn_Id", wsn_Id) :
                new ObjectParameter("wsn_Id", typeof(int));
    
            var wsn_wl_IdParam = wsn_wl_Id.HasValue ?
                new ObjectParameter("wsn_wl_Id", wsn_wl_Id) :
                new ObjectParameter("wsn_wl_Id", typeof(int));
    
            var wsn_SerialNumberParam = wsn_SerialNumber != null ?
                new ObjectParameter("wsn_SerialNumber", wsn_SerialNumber) :
                new ObjectParameter("wsn_SerialNumber", typeof(string));
    
            var wsn_OrderParam = wsn_Order.HasValue ?
                new ObjectParameter("wsn_Order", wsn_Order) :
                new ObjectParameter("wsn_Order", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_war_SerialNumberUpdate", wsn_IdParam, wsn_wl_IdParam, wsn_SerialNumberParam, wsn_OrderParam);
        }
    
        /// <summary>
        /// Deletes one warranty by id through its procedure and returns the affected-row count.
        /// </summary>
        public virtual int sp_war_WarrantyDelete(Nullable<int> wa_Id)
        {
            var wa_IdParam = wa_Id.HasValue ?
                new ObjectParameter("wa_Id", wa_Id) :
                new ObjectParameter("wa_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_war_WarrantyDelete", wa_IdParam);
        }
    
        /// <summary>
        /// Unlike the other inserts, this returns rows shaped as sp_war_WarrantyInsert_Result
        /// instead of a single decimal. Its last two arguments take the inserting user's id and
        /// name.
        /// </summary>
        public virtual ObjectResult<sp_war_WarrantyInsert_Result> sp_war_WarrantyInsert(Nullable<int> wa_do_Id, string wa_DocumentNumber, Nullable<int> wa_cu_Id, Nullable<int> wa_Number, string wa_NumberFull, Nullable<System.DateTime> wa_IssueDate, Nullable<bool> wa_Active, Nullable<int> wa_us_IdInsert, string wa_UserNameInsert)
        {
            var wa_do_IdParam = wa_do_Id.HasValue ?
                new ObjectParameter("wa_do_Id", wa_do_Id) :
                new ObjectParameter("wa_do_Id", typeof(int));
    
            var wa_DocumentNumberParam = wa_DocumentNumber != null ?
                new ObjectParameter("wa_DocumentNumber", wa_DocumentNumber) :
                new ObjectParameter("wa_DocumentNumber", typeof(string));
    
            var wa_cu_IdParam = wa_cu_Id.HasValue ?
                new ObjectParameter("wa_cu_Id", wa_cu_Id) :
                new ObjectParameter("wa_cu_Id", typeof(int));
    
            var wa_NumberParam = wa_Number.HasValue ?
                new ObjectParameter("wa_Number", wa_Number) :
                new ObjectParameter("wa_Number", typeof(int));
    
            var wa_NumberFullParam = wa_NumberFull != null ?
                new ObjectParameter("wa_NumberFull", wa_NumberFull) :
                new ObjectParameter("wa_NumberFull", typeof(string));
    
            var wa_IssueDateParam = wa_IssueDate.HasValue ?
                new ObjectParameter("wa_IssueDate", wa_IssueDate) :
                new ObjectParameter("wa_IssueDate", typeof(System.DateTime));
    
            // A nullable bool follows the same rule: null becomes a bool parameter with no value,
            // so the procedure gets NULL instead of false.
            var wa_ActiveParam = wa_Active.HasValue ?
                new ObjectParameter("wa_Active", wa_Active) :
                new ObjectParameter("wa_Active", typeof(bool));
    
            var wa_us_IdInsertParam = wa_us_IdInsert.HasValue ?
                new ObjectParameter("wa_us_IdInsert", wa_us_IdInsert) :
                new ObjectParameter("wa_us_IdInsert", typeof(int));
    
            var wa_UserNameInsertParam = wa_UserNameInsert != null ?
                new ObjectParameter("wa_UserNameInsert", wa_UserNameInsert) :
                new ObjectParameter("wa_UserNameInsert", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_war_WarrantyInsert_Result>("sp_war_WarrantyInsert", wa_do_IdParam, wa_DocumentNumberParam, wa_cu_IdParam, wa_NumberParam, wa_NumberFullParam, wa_IssueDateParam, wa_ActiveParam, wa_us_IdInsertParam, wa_UserNameInsertParam);
        }
    
        /// <summary>
        /// Unlike the other update wrappers, this one returns the procedure's nullable DateTime
        /// result rather than an affected-row count. It takes the updating user's id and name in
        /// place of the inserting user's.
        /// </summary>
        public virtual ObjectResult<Nullable<System.DateTime>> sp_war_WarrantyUpdate(Nullable<int> wa_Id, Nullable<int> wa_do_Id, string wa_DocumentNumber, Nullable<int> wa_cu_Id, Nullable<int> wa_Number, string wa_NumberFull, Nullable<System.DateTime> wa_IssueDate, Nullable<bool> wa_Active, Nullable<int> wa_us_IdUpdate, string wa_UserNameUpdate)
        {
            var wa_IdParam = wa_Id.HasValue ?
                new ObjectParameter("wa_Id", wa_Id) :
                new ObjectParameter("wa_Id", typeof(int));
    
            var wa_do_IdParam = wa_do_Id.HasValue ?
                new ObjectParameter("wa_do_Id", wa_do_Id) :
                new ObjectParameter("wa_do_Id", typeof(int));
    
            var wa_DocumentNumberParam = wa_DocumentNumber != null ?
                new ObjectParameter("wa_DocumentNumber", wa_DocumentNumber) :
                new ObjectParameter("wa_DocumentNumber", typeof(string));
    
            var wa_cu_IdParam = wa_cu_Id.HasValue ?
                new ObjectParameter("wa_cu_Id", wa_cu_Id) :
                new ObjectParameter("wa_cu_Id", typeof(int));
    
            var wa_NumberParam = wa_Number.HasValue ?
                new ObjectParameter("wa_Number", wa_Number) :
                new ObjectParameter("wa_Number", typeof(int));
    
            var wa_NumberFullParam = wa_NumberFull != null ?
                new ObjectParameter("wa_NumberFull", wa_NumberFull) :
                new ObjectParameter("wa_NumberFull", typeof(string));
    
            var wa_IssueDateParam = wa_IssueDate.HasValue ?
                new ObjectParameter("wa_IssueDate", wa_IssueDate) :
                new ObjectParameter("wa_IssueDate", typeof(System.DateTime));
    
            var wa_ActiveParam = wa_Active.HasValue ?
                new ObjectParameter("wa_Active", wa_Active) :
                new ObjectParameter("wa_Active", typeof(bool));
    
            var wa_us_IdUpdateParam = wa_us_IdUpdate.HasValue ?
                new ObjectParameter("wa_us_IdUpdate", wa_us_IdUpdate) :
                new ObjectParameter("wa_us_IdUpdate", typeof(int));
    
            var wa_UserNameUpdateParam = wa_UserNameUpdate != null ?
                new ObjectParameter("wa_UserNameUpdate", wa_UserNameUpdate) :
                new ObjectParameter("wa_UserNameUpdate", typeof(string));
    
            // The DateTime result is a read-once ObjectResult like the insert results, so it must
            // be read before the context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.DateTime>>("sp_war_WarrantyUpdate", wa_IdParam, wa_do_IdParam, wa_DocumentNumberParam, wa_cu_IdParam, wa_NumberParam, wa_NumberFullParam, wa_IssueDateParam, wa_ActiveParam, wa_us_IdUpdateParam, wa_UserNameUpdateParam);
        }
    }
}
