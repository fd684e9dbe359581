namespace elmeTia.Document.DefinableDocument.Entity
{
    /// <summary>
    /// User-defined document type. An entry with Id 0 never appears in the lookup, because the
    /// presenter filters it out.
    /// </summary>
    public class ClE_DefinableDocument
    {
        /// <summary>
        /// Id dokumentu definiowalnego.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Nazwa.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Symbol.
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Typ dokumentu.
        /// </summary>
        public int DocumentType { get; set; }

        /// <summary>
        /// Podtyp dokumentu.
        /// </summary>
        public int DocumentSubType { get; set; }
    }
}
