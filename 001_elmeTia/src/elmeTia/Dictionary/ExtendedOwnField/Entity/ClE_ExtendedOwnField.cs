namespace elmeTia.Dictionary.ExtendedOwnField.Entity
{
    /// <summary>
    /// Definicja pola własnego obiektu (dokumentu, pozycji, towaru...).
    /// </summary>
    public class ClE_ExtendedOwnField
    {
        public int Id { get; set; }

        /// <summary>
        /// Nazwa pola; pod nią wartość jest dostępna w obiekcie Sfery.
        /// </summary>
        public string Name { get; set; }

        public bool IsRequred { get; set; }

        /// <summary>
        /// Typ obiektu (E_ExtendedOwnFieldObjectType).
        /// </summary>
        public int ObjectType { get; set; }
    }
}
