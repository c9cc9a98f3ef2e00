// Starts the tax-server stand-in: TaxServer.exe [port] [taxpayers file]
using System;
using System.IO;

namespace TaxServer
{
    class Program
    {
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "5090";
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "taxpayers.json");
            new Server(file).Start("http://127.0.0.1:" + port + "/");
            Console.WriteLine("TaxServer listening on http://127.0.0.1:" + port + "/ (Ctrl+C stops it)");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
