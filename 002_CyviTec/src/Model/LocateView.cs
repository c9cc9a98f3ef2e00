/*
 * Location record read from service JSON; the nullable ints become null when absent, and
 * ToolsService uses ID 0 for placeholder entries.
 */
namespace CyviTec.Model
{
    public class LocateView
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string GlobalCode { get; set; }
        public int? lft { get; set; }
        public int? rgt { get; set; }
        public int? lvl { get; set; }
        public int? Parent { get; set; }
        public int? Published { get; set; }
        public string Summery { get; set; }
    }
}
