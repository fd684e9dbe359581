/*
 * Delegate signatures for a find-product event and a parameterless filter-clear event.
 */
using elmeTia.Product.Utilities;

namespace elmeTia.Product.View
{
    public delegate void FindProductEventHandler(object sender, Cl_FinProductArgs e);
    public delegate void ClearProductFilterEventHandler();
}
