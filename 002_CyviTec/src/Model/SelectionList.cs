/*
 * Code and name pair, both strings, for a selectable item.
 */
namespace CyviTec.Model
{
    public class SelectionList
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
