// Shared by the BackEnd and TaxServer stand-ins: an HTTP listener on a loopback address that
// hands each request to Handle, and the Main that starts one.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace StandIns
{
    public abstract class LoopbackServer
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>Listens on prefix, e.g. http://127.0.0.1:5080/, until Stop.</summary>
        public void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch { return; }
                    _ = Task.Run(() => Handle(context));
                }
            });
        }

        public void Stop()
        {
            listener.Close();
        }

        protected abstract Task Handle(HttpListenerContext context);

        /// <summary>Main of a stand-in: args are [port] [data file], defaults beside the program.</summary>
        public static void Serve(string name, string[] args, string port, string file, Func<string, LoopbackServer> create)
        {
            port = args.Length > 0 ? args[0] : port;
            file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            create(file).Start("http://127.0.0.1:" + port + "/");
            Console.WriteLine(name + " listening on http://127.0.0.1:" + port + "/ (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
