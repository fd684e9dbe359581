namespace elmeTia.SystemInterfaces.OwnField
{
    /// <summary>
    /// Pole własne obiektu systemu: definicja i wartość.
    /// </summary>
    public interface I_OwnField
    {
        int Id { get; }

        /// <summary>
        /// Nazwa pola w systemie.
        /// </summary>
        string Symbol { get; }

        bool IsRequired { get; }

        object Value { get; set; }
    }
}
