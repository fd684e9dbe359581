using System.Collections.Generic;

namespace elmeTia.Controls.BaseForms.Interface
{
    /// <summary>
    /// Widok listy (siatki, listy rozwijanej), której wiersze ustawia prezenter.
    /// </summary>
    public interface I_BaseList<T>
    {
        List<T> DataSource { get; set; }
    }
}
