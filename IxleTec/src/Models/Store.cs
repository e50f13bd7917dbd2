namespace IxleTec.Models
{
    /// <summary>
    /// One row of the central database's store table: the store a user works for.
    /// </summary>
    public class Store
    {
        public long Id { get; set; }

        public string Number { get; set; }

        public string Address { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string ContractorNumber { get; set; }
    }
}
