namespace IssueManagement.Panel.Enumeration
{
    public enum E_PanelType
    {
        /// <summary>
        /// The explicit zero makes DocumentType the default; later members follow as 1 to 6.
        /// </summary>
        DocumentType = 0,
        UncompletedDocument,
        DocumentsAcceptedToCompletion,
        AllDocuments,
        CompletingDocuments,
        CompletedDocuments,
        UncompletedFinishedCollectiveInvoices
    }
}
