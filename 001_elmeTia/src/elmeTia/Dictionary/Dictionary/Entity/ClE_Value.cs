/*
 * Dictionary value filled by ClM_Value.GetValueList; the blank entry it can prepend has Id 0 and
 * empty texts.
 */
namespace elmeTia.Dictionary.Dictionary.Entity
{
    /// <summary>
    /// Wartość słownika.
    /// </summary>
    public class ClE_Value
    {
        public int Id { get; set; }

        public string Symbol { get; set; }

        public string Name { get; set; }
    }
}
