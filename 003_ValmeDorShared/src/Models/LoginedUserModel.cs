/*
 * Pairs a token string with the AdminUserViewModel describing the account.
 */
namespace ValmeDor.Shared.Models
{
    public class LoginedUserModel
    {
        public string token { get; set; }
        public AdminUserViewModel UserInfo { get; set; }
    }
}
