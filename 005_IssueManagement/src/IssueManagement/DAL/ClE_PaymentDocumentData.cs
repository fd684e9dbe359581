/*
 * Holds optional trade credit data: a term date, an id and a value.
 */
using System;

namespace IssueManagement.DAL
{
    public class ClE_PaymentDocumentData
    {
        public DateTime? TradeCreditTerm { get; set; }
        public int? TradeCreditId { get; set; }
        public decimal? TradeCreditValue { get; set; }
    }
}
