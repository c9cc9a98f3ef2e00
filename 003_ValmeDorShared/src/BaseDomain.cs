/*
 * Defines BaseDomain, which gives derived types an integer ID, and AdminUserViewModel, a flat set
 * of properties describing an owner account. That account data covers contact details, login name,
 * per-account caps such as MaxUsers or MaxKiosk, registration and connection info, and a logo held
 * both as a string and as raw bytes. No logic runs here, since every member is an auto-property,
 * so unset int fields read as 0 while unset strings and the byte array read as null.
 */
using System;

namespace ValmeDor.Shared
{
    /// <summary>
    ///درج کردن کلید در آبجکت های در حال تعریف را تسهیل می نماید
    /// </summary>
    public class BaseDomain
    {
        /// <summary>
        /// ID defaults to 0 until assigned, so a 0 here cannot be told apart from a key that was
        /// never set.
        /// </summary>
        public int ID { get; set; }
    }

}

namespace ValmeDor.Shared
{
    /// <summary>
    ///مشخصات مالکین خدمات
    /// </summary>
    public class AdminUserViewModel: BaseDomain
    {
        public int ID { get; set; }
        public string FullName { get; set; }
        public string RegisterName { get; set; }
        public string Type { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string WebSite { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
        public string CompanyName { get; set; }
   
        public string UserName { get; set; }
        public string LimitsS { get; set; }
        /// <summary>
        /// The Max* counts are plain ints with no range check, so zero or negative values are
        /// accepted as given.
        /// </summary>
        public int MaxVisitors { get; set; }
        public int MaxCustomers { get; set; }
        public int MaxManagers { get; set; }
        public int MaxDrivers { get; set; }
        public int MaxUsers { get; set; }
        public int MaxOnline { get; set; }
        public int MaxKiosk { get; set; }
        public int MaxMoadian { get; set; }
        public string DateRegister { get; set; }
        public string SoftwareUSE { get; set; }
        public string LatLong { get; set; }
        public string Access { get; set; }
        public string Online { get; set; }
        public string Creator { get; set; }
        public string LastBlock { get; set; }
        public string DetectionSRI { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public int Agency { get; set; }
        public int IsAdmin { get; set; }
        public string Logo { get; set; }
        public string TempPassword { get; set; }
        public string VersionUse { get; set; }
        public string LastConnectTime { get; set; }
        public string Settings { get; set; }
        public int MaxDashboard { get; set; }
        public int MaxFree { get; set; }
        public Int32 TelegramID { get; set; }
        public string Serial { get; set; }
        public Int16 IsDemo { get; set; }
        public string AccCode { get; set; }
        public byte[] ImageLogo { get; set; }
    }
}
