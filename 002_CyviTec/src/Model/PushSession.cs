using System;
using System.ComponentModel.DataAnnotations;

namespace CyviTec.Model
{
    /// <summary>
    /// Per-app push session record whose StringLength limits, 20 for AppName and 512 per token, can
    /// be read back with GetMaxLength.
    /// </summary>
    public class PushSession
    {
        public int ID { get; set; }
        [StringLength(20)]
        public string AppName { get; set; }
        public Int16 IsOnline { get; set; }
        [StringLength(512)]
        public string PushToken1 { get; set; }
        [StringLength(512)]
        public string PushToken2 { get; set; }
        [StringLength(512)]
        public string PushToken3 { get; set; }
    }
}
