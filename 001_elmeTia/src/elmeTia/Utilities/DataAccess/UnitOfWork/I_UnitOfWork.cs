namespace elmeTia.Utilities.DataAccess.UnitOfWork
{
    /// <summary>
    /// Changes made through a unit of work's repositories are written together by Commit.
    /// </summary>
    public interface I_UnitOfWork
    {
        /// <summary>
        /// Writes every pending change; returns the number of rows written.
        /// </summary>
        int Commit();
    }
}
