using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace IxnoVan.Tests.Servers
{
    /// <summary>
    /// Starts stubs/Servers (the stand-in for the apps' servers) on 127.0.0.1 at a free port, with a
    /// fresh seed state, and stops it on dispose. BaseUrl ends in a slash; the services sit at
    /// BaseUrl + "Livestock/AnimalTracing/1" (SOAP), "api/..." and "token" (IxnoVan REST),
    /// "api/v1/..." (label REST), "auth/realms/agate/" (sign-in authority) and "saml/token".
    /// </summary>
    public sealed class ServersFixture : IDisposable
    {
        public const string TestUser = "1000001", TestPassword = "test";
        public const int Holding = 1001;

        private readonly Process _process;

        public ServersFixture()
        {
            var port = FreePort();
            BaseUrl = $"http://127.0.0.1:{port}/";
            _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{ServerDll()}\" --urls {BaseUrl.TrimEnd('/')}")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            _process.OutputDataReceived += (_, _) => { };
            _process.ErrorDataReceived += (_, _) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // A test class whose set-up failed never disposes its fixture: the server ends with the test process.
            AppDomain.CurrentDomain.ProcessExit += (_, _) => { try { if (!_process.HasExited) _process.Kill(true); } catch (InvalidOperationException) { } };
            using var client = new HttpClient();
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    if (client.GetAsync(Authority + ".well-known/openid-configuration").Result.StatusCode == HttpStatusCode.OK) return;
                }
                catch (AggregateException) { }
                if (_process.HasExited) break;
                Thread.Sleep(200);
            }
            Dispose();
            throw new InvalidOperationException("stubs/Servers did not start at " + BaseUrl);
        }

        public string BaseUrl { get; }
        public string AnimalTracingUrl => BaseUrl + "Livestock/AnimalTracing/1";
        public string Authority => BaseUrl + "auth/realms/agate/";

        public void Dispose()
        {
            // Ended once: a test may end the servers before its app does.
            try { if (!_process.HasExited) _process.Kill(true); } catch (InvalidOperationException) { return; }
            _process.Dispose();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The server built beside this test assembly's configuration (the test project references it).</summary>
        private static string ServerDll()
        {
            var dir = new DirectoryInfo(System.AppContext.BaseDirectory);
            var configuration = dir.Parent.Name;
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "IxnoVan.sln"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs", "Servers", "bin", configuration, "net10.0", "Servers.dll");
        }
    }
}
