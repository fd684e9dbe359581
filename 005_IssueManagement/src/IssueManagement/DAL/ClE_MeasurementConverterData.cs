/*
 * Pairs a product id and unit of measure with a decimal conversion factor.
 */
using System;

namespace IssueManagement.DAL
{
    public class ClE_MeasurementConverterData
    {
        public Int32 ProductId { get; set; }
        public String UoM { get; set; }
        public Decimal MeasurementConverter { get; set; }
    }
}
