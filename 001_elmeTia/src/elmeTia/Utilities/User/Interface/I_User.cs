namespace elmeTia.Utilities.User.Interface
{
    /// <summary>
    /// Użytkownik: identyfikator oraz imię i nazwisko zapisywane przy zmianach rekordów.
    /// </summary>
    public interface I_User
    {
        int Id { get; }

        string FirstName { get; }

        string LastName { get; }

        /// <summary>
        /// Imię i nazwisko razem.
        /// </summary>
        string FullName { get; }
    }
}
