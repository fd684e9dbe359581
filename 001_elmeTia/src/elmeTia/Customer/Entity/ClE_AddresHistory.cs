namespace elmeTia.Customer.Entity
{
    /// <summary>
    /// Dane nabywcy zapisane na dokumencie (wpis historii adresów kontrahenta).
    /// </summary>
    public class ClE_AddresHistory
    {
        public int Id { get; set; }

        public int CustomerId { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }
    }
}
