/*
 * Holds a code, a list of codes and a name; none is set on construction.
 */
using System.Collections.Generic;

namespace BravoFen.Model
{
    public class SerachedModel
    {
        public SerachedModel()
        {

        }

        public string Code { get; set; }
        public List<string> CodeList { get; set; }
        public string Name { get; set; }
    }
}
