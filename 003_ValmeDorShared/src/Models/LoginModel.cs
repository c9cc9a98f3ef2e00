/*
 * Carries the username, password and device identifier sent for login.
 */
namespace ValmeDor.Shared.Models
{
    public class LoginModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string DeviceId { get; set; }
    }
}
