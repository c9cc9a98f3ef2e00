/*
 * Enumerates connection methods with fixed values 0 to 3, where 0 is the unknown default that an
 * unassigned variable of this enum holds.
 */
using System.ComponentModel;

namespace ValmeDor.Shared
{
    
    /// <summary>
    /// انواع نحوه اتصال به مودیان
    /// </summary>
    public enum EConnectedType
    {
        [Description("نامشخص")]
        Undifined = 0,

        [Description("توکن سخت افزاری")]
        HardToken = 1,

        [Description("کلید خصوصی")]
        PrivateKey = 2,

        [Description("توکن نرم افزاری")]
        SoftToken = 3
  
    }
}
