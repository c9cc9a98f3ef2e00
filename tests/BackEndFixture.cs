/*
 * Runs one BackEnd.Server from seed.json in the output folder at a loopback URL on a system-chosen
 * port, shared by the "BackEnd" test collection and stopped when xUnit disposes the fixture.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>One back-end stand-in on a free loopback port for every test that calls it.</summary>
    public class BackEndFixture : IDisposable
    {
        public readonly string Url;
        readonly BackEnd.Server server;

        public BackEndFixture()
        {
            Url = "http://127.0.0.1:" + FreePort() + "/";
            server = new BackEnd.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            server.Start(Url);
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port; the probe stops so the server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose() => server.Stop();
    }

    [CollectionDefinition("BackEnd")]
    public class BackEndCollection : ICollectionFixture<BackEndFixture> { }
}
