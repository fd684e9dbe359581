namespace elmeTia.Dictionary.UserGroup.Entity
{
    /// <summary>
    /// Grupa użytkowników programu.
    /// </summary>
    public class ClE_UserGroup
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
