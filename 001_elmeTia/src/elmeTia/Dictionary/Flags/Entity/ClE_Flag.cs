namespace elmeTia.Dictionary.Flags.Entity
{
    /// <summary>
    /// Flaga z grupy flag (np. flag zamówień).
    /// </summary>
    public class ClE_Flag
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}
