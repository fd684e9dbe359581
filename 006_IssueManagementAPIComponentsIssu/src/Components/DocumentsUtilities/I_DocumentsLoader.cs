using System;
using System.Collections.Generic;
using elmeTia.Document.Utilities;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader;

namespace IssueManagementAPI.Components.DocumentsUtilities
{
    /// <summary>
    /// Ładuje dokumenty do kompletacji wystawione w zakresie dat (obie daty włącznie), z typów
    /// ustawionych przez SetTypesToLoad (domyślnie wszystkich kompletowanych).
    /// </summary>
    public interface I_DocumentsLoader
    {
        I_LinesLoader LinesLoader { get; }

        void SetTypesToLoad(params E_Type[] vrpTypes);

        /// <summary>
        /// Dokumenty w kompletacji (z blokadą kompletacji).
        /// </summary>
        IEnumerable<ClE_Document> LoadCompletingDocuments(DateTime vrpDateFrom, DateTime vrpDateTo);

        /// <summary>
        /// Dokumenty bez zakończonej kompletacji (także te w kompletacji).
        /// </summary>
        IEnumerable<ClE_Document> LoadUncompletedDocuments(DateTime vrpDateFrom, DateTime vrpDateTo);

        /// <summary>
        /// Dokumenty skompletowane i zignorowane.
        /// </summary>
        IEnumerable<ClE_Document> LoadCompletedDocuments(DateTime vrpDateFrom, DateTime vrpDateTo);

        IEnumerable<ClE_Document> LoadAllDocuments(DateTime vrpDateFrom, DateTime vrpDateTo);

        IEnumerable<ClE_Document> LoadAllDocuments(E_Type vrpType, DateTime vrpDateFrom, DateTime vrpDateTo);

        /// <summary>
        /// Dokument o numerze pełnym (z ustawionych typów); null, gdy go nie ma.
        /// </summary>
        ClE_Document LoadDocument(string vrpDocumentNumber);

        /// <summary>
        /// Dokumenty o podanych id, bez względu na typ i datę.
        /// </summary>
        IEnumerable<ClE_Document> LoadDocuments(IEnumerable<int> vrpDocumentIds);

        /// <summary>
        /// Id dokumentu i dokumentów, do których trafił (po przecinku).
        /// </summary>
        string GetRelatedDocuments(int vrpDocumentId);
    }
}
