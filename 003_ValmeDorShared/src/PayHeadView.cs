/*
 * Represents a bill header with ids, dates kept as strings, totals and agent share. DisplayName
 * attributes give Persian captions to consumers that read System.ComponentModel metadata, such as
 * data-bound grids, and properties without one fall back to their own name.
 */
using System;
using System.ComponentModel;

namespace ValmeDor.Shared
{
    /// <summary>
    /// مشخصات صورتحساب ها
    /// </summary>
    public class PayHeadView
    {
        [DisplayName("شماره")]
        public int ID { get; set; }
        /// <summary>
        /// CID, AID and TID are nullable ints, so an absent reference is null, whereas AgentID
        /// below is a plain int and reads 0 when unset.
        /// </summary>
        public int? CID { get; set; }
        public int? AID { get; set; }
        public int? TID { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        public short? Critical { get; set; }
        public short? Status { get; set; }
        [DisplayName("ایجاد کننده")]
        public string Creator { get; set; }
        [DisplayName("تاریخ ایجاد")]
        public string CDateTime { get; set; }
        [DisplayName("مهلت پرداخت")]
        public string DDateTime { get; set; }
        [DisplayName("تاریخ پرداخت")]
        public string PDateTime { get; set; }
        [DisplayName("توضیحات")]
        public string Des { get; set; }
        [DisplayName("وضعیت")]
        public string StatusTitle { get; set; }
        [DisplayName("اولویت")]
        public string CriticalTitle { get; set; }
        /// <summary>
        /// Sum, Discount and Pure are independent doubles, and nothing here computes Pure from Sum
        /// minus Discount, so whoever fills them must keep them consistent.
        /// </summary>
        [DisplayName("جمع")]
        public double Sum { get; set; }
        [DisplayName("تخفیف")]
        public double Discount { get; set; }
        [DisplayName("خالص")]
        public double Pure { get; set; }
        [DisplayName("کد هش")]
        public string HashCode { get; set; }
        [DisplayName("ارجاع")]
        public string Authority { get; set; }
        [DisplayName("مبلغ نماینده")]
        public double AgentValue { get; set; }
        public int AgentID { get; set; }
        public string AgentName { get; set; }
        public Int16? Category { get; set; }
        public int RegNum { get; set; }
        public Int16 ReNewal { get; set; }
        public Int16 FinalResult { get; set; }
        [DisplayName("نتیجه")]
        public string FinalResultPayTitle { get; set; }
        public string AdminName { get; set; }
        public string AccCode { get; set; }
    }
}
