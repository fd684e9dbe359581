namespace IssueManagementAPI.Components.DocumentsUtilities.Blockers
{
    /// <summary>
    /// Zakłada i zdejmuje blokadę obiektu (np. dokumentu w kompletacji) dla użytkownika.
    /// </summary>
    public interface I_Blocker
    {
        void Block(int vrpObjectId, int vrpObjectType, string vrpUser);

        void Unblock(int vrpObjectId, int vrpObjectType);
    }

    /// <summary>
    /// Sprawdza blokadę obiektu: czyjąkolwiek, albo (z podanym użytkownikiem) innego użytkownika.
    /// </summary>
    public interface I_BlockadeChecker
    {
        bool IsBlocked(int vrpObjectId, int vrpObjectType, string vrpExceptUser = null);
    }
}
