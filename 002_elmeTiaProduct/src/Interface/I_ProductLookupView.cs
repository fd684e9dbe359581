using elmeTia.Controls.BaseForms.Interface;

namespace elmeTia.Product.Interface
{
    /// <summary>
    /// Lista rozwijana słownika produktów, która może pokazywać pozycję domyślną (Id 0, "dowolna").
    /// </summary>
    public interface I_ProductLookupView<T> : I_BaseList<T>
    {
        bool ShowDefaultValue { get; }
    }
}
