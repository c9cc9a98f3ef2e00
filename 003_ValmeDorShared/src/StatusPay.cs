/*
 * Payment states as ints from -1 to 2, declared in descending order.
 */
namespace ValmeDor.Shared
{
    public enum StatusPay
    {
        پرداخت_شده = 2,
        در_انتظار_تایید = 1,
        پرداخت_نشده=0,
        غیر_فعال = -1
    }
}
