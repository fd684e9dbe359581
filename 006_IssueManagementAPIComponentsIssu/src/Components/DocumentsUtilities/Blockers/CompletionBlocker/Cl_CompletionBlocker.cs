namespace IssueManagementAPI.Components.DocumentsUtilities.Blockers.CompletionBlocker
{
    /// <summary>
    /// Blokada kompletacji dokumentu: dokument kompletuje jeden użytkownik naraz.
    /// </summary>
    public interface I_CompletionBlocker
    {
        void BlockCompletion(int vrpDocumentId);

        void UnblockCompletion(int vrpDocumentId);
    }

    public interface I_CompletionBlockadeChecker
    {
        /// <summary>
        /// Czy dokument ma blokadę kompletacji.
        /// </summary>
        Cl_CompletionBlockade IsCompletionBlocked(int vrpDocumentId);

        /// <summary>
        /// Czy dokument zablokował ktoś inny niż podany pracownik (id użytkownika jako tekst).
        /// </summary>
        Cl_CompletionBlockade IsCompletionBlocked(int vrpDocumentId, string vrpEmployeeId);
    }

    public class Cl_CompletionBlockade
    {
        public bool IsBlocked { get; set; }
    }

    /// <summary>
    /// Blokady kompletacji dokumentów na blokadach obiektów; blokada należy do użytkownika fabryki.
    /// </summary>
    public class Cl_CompletionBlocker : I_CompletionBlocker, I_CompletionBlockadeChecker
    {
        /// <summary>
        /// Typ obiektu blokady: dokument.
        /// </summary>
        public const int cnsDocumentObjectType = 1;

        private readonly I_Blocker vrcBlocker;
        private readonly I_BlockadeChecker vrcBlockadeChecker;
        private readonly int vrcUserId;

        public Cl_CompletionBlocker(I_Blocker vrpBlocker, I_BlockadeChecker vrpBlockadeChecker, int vrpUserId)
        {
            vrcBlocker = vrpBlocker;
            vrcBlockadeChecker = vrpBlockadeChecker;
            vrcUserId = vrpUserId;
        }

        public void BlockCompletion(int vrpDocumentId) => vrcBlocker.Block(vrpDocumentId, cnsDocumentObjectType, vrcUserId.ToString());

        public void UnblockCompletion(int vrpDocumentId) => vrcBlocker.Unblock(vrpDocumentId, cnsDocumentObjectType);

        public Cl_CompletionBlockade IsCompletionBlocked(int vrpDocumentId) => IsCompletionBlocked(vrpDocumentId, null);

        public Cl_CompletionBlockade IsCompletionBlocked(int vrpDocumentId, string vrpEmployeeId)
            => new Cl_CompletionBlockade { IsBlocked = vrcBlockadeChecker.IsBlocked(vrpDocumentId, cnsDocumentObjectType, vrpEmployeeId) };
    }
}
