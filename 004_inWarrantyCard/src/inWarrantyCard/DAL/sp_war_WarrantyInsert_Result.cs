/*
 * Plain data holder for a result row with a nullable decimal ID and a nullable insert date.
 */
using System.Data.Entity;

namespace inWarrantyCard.DAL
{
    public class sp_war_WarrantyInsert_Result
    {
        public decimal? ID { get; set; }
        public System.DateTime? DateInsert { get; set; }
    }
}
