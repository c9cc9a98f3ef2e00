/*
 * Declares a callback type that takes an integer code and a title.
 */
using CyviTec.Model;

namespace CyviTec.Helper
{
    public delegate void ConnectToServerHandler(int Code,string Title);
    public class Delegates
    {
        public Delegates()
        {
        }
    }
}
