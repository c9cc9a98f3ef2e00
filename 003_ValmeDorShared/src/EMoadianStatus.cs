/*
 * Lists states 0 through 6 with Persian Description text. Values 0 to 4 match EAdminStatus in
 * number and near-same names, but the two enums diverge from 5 on, so casting between them changes
 * meaning.
 */
#region

using System.ComponentModel;

#endregion

namespace ValmeDor.Shared
{
    /// <summary>
    ///     حالات مختلف وضعیت مودی
    /// </summary>
    public enum EMoadianStatus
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
        Update = 4,

        [Description("حساب کاربری مالک غیر فعال شده است")]
        AdminDeactive = 5,

        [Description("در حال بررسی")]
        En_Progress = 6
    }
}
