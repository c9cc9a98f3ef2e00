// Starts the back-end stand-in: BackEnd.exe [port] [seed file]
using System;
using System.IO;

namespace BackEnd
{
    class Program
    {
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "5080";
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            new Server(seed).Start("http://127.0.0.1:" + port + "/");
            Console.WriteLine("BackEnd listening on http://127.0.0.1:" + port + "/ (Ctrl+C stops it)");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
