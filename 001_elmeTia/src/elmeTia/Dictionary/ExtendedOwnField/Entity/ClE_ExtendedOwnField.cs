namespace elmeTia.Dictionary.ExtendedOwnField.Entity
{
    /// <summary>
    /// Definicja pola własnego obiektu (dokumentu, pozycji, towaru...).
    /// A struct: EF6 matches entity classes by name alone, and 005's entity of this name lives in the same assembly.
    /// </summary>
    public struct ClE_ExtendedOwnField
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
