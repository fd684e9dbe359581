namespace elmeTia.Utilities
{
    /// <summary>
    /// Kind of object a Fashion model or variant belongs to (column *_obtype, tinyint).
    /// </summary>
    public enum E_ObjectType : byte
    {
        StandardObject = 0,
        ArticleVariant = 1
    }
}
