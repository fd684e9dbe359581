namespace elmeTia.Dictionary.Dictionary.Entity
{
    /// <summary>
    /// Słownik: nagłówek listy wartości.
    /// </summary>
    public class ClE_Dictionary
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
