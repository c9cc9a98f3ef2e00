/*
 * Holds the detailed record for one taxpayer, with ID taken from BaseDomain and no behaviour of
 * its own. It overlaps the list row but has no AdminName, and it adds first-connect time, address,
 * phone, device serial, version, data source and key material (PrivateKey, PublicKey, CSR) kept as
 * plain strings.
 */
namespace ValmeDor.Shared
{
    /// <summary>
    /// مشخصات تفصیلی  مودیان
    /// </summary>
    public class MoadianUserViewModel: BaseDomain
    {

        public int? AdminId { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string ClientId { get; set; }
        public string FirstConnect { get; set; }
        public string LastConnect { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string ECode { get; set; }
        public string PrivateKey { get; set; }
        public string PublicKey { get; set; }
        public string CSR { get; set; }
        /// <summary>
        /// As in the list model, each short code and its Title string are set separately, and
        /// changing one does not update the other.
        /// </summary>
        public short ClientType { get; set; }
        public string ClientTypeTitle { get; set; }
        public string ClientServer { get; set; }
        public string ClientDB { get; set; }
        public string ClientUser { get; set; }
        public string ClientPassword { get; set; }
        public short Status { get; set; }
        public string StatusTitle { get; set; }
        public short ConnectedType { get; set; }
        public string ConnectedTypeTitle { get; set; }
        public string SerialDevice { get; set; }
        public string VersionUse { get; set; }
        public string AccName { get; set; }
        public int? ManagerId { get; set; }
        public string ManagerName { get; set; }
        public string DataSource { get; set; }
    }
}
