/*
 * Explicit values 2, 11 and 16; casting any other integer gives an unnamed value.
 */
namespace IssueManagement.Utilities
{
    public enum E_DocumentType
    {
        FS = 2
        , WZ = 11
        , ZK = 16
    }
}
