/*
 * Auth code record; ToolsService posts it whole on create, and puts ID, Code and MobilePhone into
 * the check path.
 */
using System;

namespace CyviTec.Model
{
    public class AuthCode
    {
        public int ID { get; set; }
        public string MobilePhone { get; set; }
        public string Code { get; set; }
        public Int16 Status { get; set; }
        public string AppID { get; set; }
        public string DateTime { get; set; }
    }
}
