/*
 * Lists account states as explicit int values 0 through 7, each tagged with a Persian Description
 * attribute that a reader of System.ComponentModel attributes can show in place of the member
 * name.
 */
#region

using System.ComponentModel;

#endregion

namespace ValmeDor.Shared
{
    /// <summary>
    ///     وضعیت حساب مودیان
    /// </summary>
    public enum EAdminStatus
    {
        [Description("نامشخص")]
        Undifined = 0,


        [Description("فعال")]
        Active = 1,

        [Description("غیر فعال")]
        DeActive = 2,

        [Description("نیاز به ورود مجدد")]
        LogOut = 3,

        [Description("نیاز به بروزرسانی")]
        NeedToUpdate = 4,

        [Description("در انتظار پرداخت صورتحساب")]
        PayAwait=5,

        [Description("در انتظار تبدیل آزمایشی به خرید")]
        BuyAwait = 6,

        [Description("قابلیت تغییر رایانه وجود ندارد")]
        RepeatSerial = 7
    }
}
