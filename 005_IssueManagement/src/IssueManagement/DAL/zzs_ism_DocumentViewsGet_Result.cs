/*
 * Has the same property names and types as zzs_ism_DocumentViewsByFilterGet_Result, one row per
 * document from the DocumentViewsGet procedure. Id, Type, SubType, DateIssued, NetValue,
 * GrossValue and Status have no nullable form here. The remaining identifiers, number and end date
 * are nullable.
 */
using System;

namespace IssueManagement.DAL
{
    public class zzs_ism_DocumentViewsGet_Result
    {
        public int Id { get; set; }
        public Nullable<int> RelativeDocumentId { get; set; }
        public int Type { get; set; }
        public int SubType { get; set; }
        public Nullable<int> WarehouseId { get; set; }
        public Nullable<int> Number { get; set; }
        public string ExtendedNumber { get; set; }
        public string FullNumber { get; set; }
        public System.DateTime DateIssued { get; set; }
        public Nullable<int> PayerId { get; set; }
        public Nullable<int> RecipientId { get; set; }
        public string RelativeDocumentFullNumber { get; set; }
        public string PersonIssued { get; set; }
        public decimal NetValue { get; set; }
        public decimal GrossValue { get; set; }
        public string Remarks { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public int Status { get; set; }
    }
}
