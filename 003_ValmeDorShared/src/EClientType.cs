/*
 * Three client kinds, 0 to 2, each with a Persian Description for display.
 */
#region

using System.ComponentModel;

#endregion

namespace ValmeDor.Shared
{
    public enum EClientType
    {
        [Description("نامشخص")]
        Undifined = 0,

        [Description("کارپوشه اصلی")]
        MainBox = 1,

        [Description("کارپوشه آزمایشی")]
        Sandbox = 2
    }
}
