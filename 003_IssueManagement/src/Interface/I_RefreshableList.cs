namespace IssueManagement.Interface
{
    /// <summary>
    /// klient niech zadzwoni i powie czy moze się odświezyć informacje czy nie
    /// </summary>
    public interface I_RefreshableList
    {
        /// <summary>
        /// The client calls this when the shown information may be reloaded.
        /// </summary>
        void RefreshList();
    }
}
