namespace IssueManagement.Enumeration
{
    /// <summary>
    /// Które pola własne pokazuje lista Cl_OwnFieldLookUpEdit: Any - każde pole obiektu.
    /// </summary>
    public enum E_OwnFieldType
    {
        Any = 0
    }
}
