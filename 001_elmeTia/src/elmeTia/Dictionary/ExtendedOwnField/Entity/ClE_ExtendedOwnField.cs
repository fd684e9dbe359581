namespace elmeTia.Dictionary.ExtendedOwnField.Entity
{
    /// <summary>
    /// Definicja pola własnego obiektu (dokumentu, pozycji, towaru...). Struktura, bo Entity Framework
    /// pomija struktury, a w tym samym programie klasa IssueManagement.DAL.ClE_ExtendedOwnField ma tę
    /// nazwę i te pola: dwie klasy o nazwie typu modelu to błąd modelu.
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
