// Starts the BackEnd stand-in: BackEnd.exe [port] [seed file]
namespace BackEnd
{
    class Program
    {
        static void Main(string[] args)
        {
            StandIns.LoopbackServer.Serve("BackEnd", args, "5080", "seed.json", file => new Server(file));
        }
    }
}
