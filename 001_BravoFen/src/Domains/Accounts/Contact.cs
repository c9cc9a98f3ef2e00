/*
 * Holds a contact's account code, name, phones, address and registry codes as strings, filled from
 * telephone rows by ContactMapper. Tafsili 15, moeen 2 and kol 1 give "15-2-1".
 */
namespace BravoFen.Domains.Accounts
{
    public class Contact : Entity<Contact>
    {
        /// <summary>
        /// The account code as "tafsili-moeen-kol".
        /// </summary>
        public string AccountCode { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string EconomicCode { get; set; }
        public string NationalCode { get; set; }
        public string PostalCode { get; set; }
    }
}
