/*
 * Account data filled by ParsianAccount.FetchList, which copies query columns into properties of
 * the same name. Remain and MaxCredit are decimal, so a NULL cell becomes 0.
 */
namespace BravoFen.Domains.Accounts
{
    public class Account : Entity<Account>
    {

        public string AccountCode { get; set; }
        public string AccountName { get; set; }
        public decimal Remain { get; set; }
        public decimal MaxCredit { get; set; }
        public string EconomicCode { get; set; }
        public string NationalCode { get; set; }
        public string PostalCode { get; set; }
        public string AccountType { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public string TelNumber { get; set; }
    }
}
