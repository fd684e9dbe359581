namespace IssueManagementAPI.Constants
{
    /// <summary>
    /// Akcja po kompletacji zamówienia od klienta (parametr pa_ActionAfterCompletionSO).
    /// </summary>
    public enum E_SalesOrderCompletedAction
    {
        Save,
        GenerateFW,
        GenerateFSA,
        GenerateWZ,
        Ask,
        GenerateDocumentBasedOnOwnField
    }
}
