/*
 * Carries one row of a taxpayer list: owner and manager links, contact and connection fields, and
 * three short codes each beside a separate title string, with ID inherited from BaseDomain.
 */
namespace ValmeDor.Shared
{
    /// <summary>
    ///مشخصات  مودیان
    /// </summary>
    public class MoadianUserListViewModel: BaseDomain
    {

        /// <summary>
        /// AdminId and ManagerId are nullable, so a missing link is null rather than 0.
        /// </summary>
        public int? AdminId { get; set; }
        public string AdminName { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string ClientId { get; set; }
        public string LastConnect { get; set; }
        public string Mobile { get; set; }
        public string ECode { get; set; }
        /// <summary>
        /// The short code and its Title string are independent fields, and nothing here derives one
        /// from the other.
        /// </summary>
        public short ClientType { get; set; }
        public string ClientTypeTitle { get; set; }
        public short Status { get; set; }
        public string StatusTitle { get; set; }
        public short ConnectedType { get; set; }
        public string ConnectedTypeTitle { get; set; }
        public string AccName { get; set; }
        public int? ManagerId { get; set; }
        public string ManagerName { get; set; }
        public string ClientServer { get; set; }
        public string ClientDB { get; set; }
        public string ClientUser { get; set; }
        public string ClientPassword { get; set; }
    }
}
