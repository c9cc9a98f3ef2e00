// Starts the TaxServer stand-in: TaxServer.exe [port] [taxpayers file]
namespace TaxServer
{
    class Program
    {
        static void Main(string[] args)
        {
            StandIns.LoopbackServer.Serve("TaxServer", args, "5090", "taxpayers.json", file => new Server(file));
        }
    }
}
