/*
 * Unit-of-measure list view built on I_BaseList, carrying a settable product id.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Product.Entity;

namespace elmeTia.Product.UnitOfMeasureLookUp.Interface
{
    public interface I_UnitOfMeasureLookUp : I_BaseList<ClE_UnitOfMeasure>
    {
        int ProductId { get; set; }
    }
}
