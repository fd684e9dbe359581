namespace IssueManagementAPI.Components.OwnField.Entity
{
    /// <summary>
    /// Pole własne na liście ustawień; Checked: pole jest dodatkowym kodem kreskowym towaru.
    /// </summary>
    public class ClE_OwnField
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool Checked { get; set; }
    }
}
