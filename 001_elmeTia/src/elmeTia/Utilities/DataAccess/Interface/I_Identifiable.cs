namespace elmeTia.Utilities.DataAccess.Interface
{
    /// <summary>
    /// Entity with a key of type T (int or Guid); a saved entity has a non-default key.
    /// </summary>
    public interface I_Identifiable<T>
    {
        T Id { get; }
    }
}
