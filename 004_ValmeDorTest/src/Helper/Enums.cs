/*
 * Declares enums for invoice fields and settings, and each member carries a DescriptionAttribute
 * text meant for display. Most of the enums pair Unknown = 0 with Undifined = -1, so a default
 * zero can be told apart from an explicitly unset value. EStatusRec, ETemp, BillType and
 * EConnectionType have no Undifined member.
 */
using System.ComponentModel;

namespace ValmeDorTest.Helper
{
    //نوع موجودیت تراكنش
    public enum EInty
    {
        [Description("نامشخص")]
        Unknown = 0,
        /// <summary>
        /// Being -1, this member is never the default value of an EInty field; only Unknown is.
        /// </summary>
        [Description("تعیین نشده")]
        Undifined = -1,
        [Description("با خریدار")]
        Buyer = 1,
        [Description("بدون خریدار")]
        NotBuyer = 2,
        [Description("کارتخوان")]
        Pos = 3
    }

    //الگوي صورتحساب
    public enum EInp
    {
        [Description("نامشخص")]
        Unknown = 0,
        /// <summary>
        /// Kept at -1 so that the pattern codes from Forosh = 1 to Saderat = 7 stay contiguous
        /// positive values.
        /// </summary>
        [Description("تعیین نشده")]
        Undifined = -1,
        [Description("الگوی فروش")]
        Forosh = 1,
        [Description("الگوی ارزی")]
        Arzi = 2,
        [Description("طلاوجواهر و پلاتین")]
        TalaJavaher = 3,
        [Description("قرارداد پیمانکاری")]
        Peymankari = 4,
        [Description("قبوض خدماتی")]
        Ghabz = 5,
        [Description("بلیط هواپیما")]
        Belit = 6,
        [Description("صادرات")]
        Saderat = 7
    }

    //موضوع صورتحساب
    public enum EIns
    {
        [Description("نامشخص")]
        Unknown = 0,
        [Description("تعیین نشده")]
        Undifined = -1,
        [Description("اصلی فروش")]
        Asli = 1,
        [Description("اصلاحی")]
        Eslahi = 2,
        [Description("ابطالی")]
        Ebtali = 3,
        [Description("برگشت از فروش")]
        Bargasht = 4
    }

    //روش تسویه
    public enum EStem
    {
        [Description("نامشخص")]
        Unknown = 0,
        [Description("تعیین نشده")]
        Undifined = -1,
        [Description("نقد")]
        Naghd = 1,
        [Description("نسیه")]
        Nesieh = 2,
        /// <summary>
        /// HarDo = 3 is a separate member, not a bitwise combination of Naghd and Nesieh, because
        /// the enum has no Flags attribute.
        /// </summary>
        [Description("نقد/نسیه")]
        HarDo = 3
    }

    //وضعیت صورتحساب
    public enum EStatusRec
    {
        /// <summary>
        /// Pending = 0 means a newly created or default status reads as pending.
        /// </summary>
        [Description("در انتظار بررسی")]
        Pending = 0,
        [Description("با موفقیت ثبت شد")]
        Success = 1,
        [Description("ارسال شد خطا دارد")]
        FAILED = 2,
        [Description("شماره ارجاع پیدا نشد")]
        NotFound = 3,
        [Description("ارسال نشده منتظر ارسال")]
        NotSended = 4
    }

    public enum ETemp
    {
        [Description("نامشخص")]
        Unknown = 0,
        /// <summary>
        /// P's description is empty, so a display built from descriptions shows nothing for it.
        /// </summary>
        [Description("")]
        P = 1
    }

    //نوع شخص
    public enum ETob
    {
        [Description("نامشخص")]
        Unknown = 0,
        [Description("تعیین نشده")]
        Undifined = -1,
        [Description("حقیقی")]
        Haghighi = 1,
        [Description("حقوقی")]
        Hoghoghi = 2,
        [Description("مشارکت مدنی")]
        MosharekatMadani = 3,
        [Description("اتباع غیر ایرانی")]
        NoIrani = 4,
        [Description("مصرف کننده نهایی")]
        MasrafKonandeh = 5
    }

    public enum Eft
    {
        [Description("نامشخص")]
        Unknown = 0,
        [Description("تعیین نشده")]
        Undifined = -1,
        [Description("داخلی")]
        Dakheli = 1,
        [Description("خارجی")]
        Khareji = 2
    }

    /// <summary>
    /// BillType starts at 1, so default(BillType) is 0 and matches no named member.
    /// </summary>
    public enum BillType
    {
        [Description("فروش")]
        Sell = 1,
        [Description("خرید")]
        Buy = 2
    }

    /// <summary>
    /// Only PrivateKey has an explicit value; PrivateKeyPath and HardToken are numbered implicitly
    /// as 1 and 2, so reordering the members changes their stored values.
    /// </summary>
    public enum EConnectionType
    {
        [Description("کلید خصوصی")]
        PrivateKey = 0,
        [Description("مسیر کلید خصوصی Pem File")]
        PrivateKeyPath,
        [Description("توکن سخت افزاری")]
        HardToken
    }
}
