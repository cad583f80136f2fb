// Stand-in for the analytics server, which can't be had here: a small HTTP listener on 127.0.0.1
// that records the body of each event posted to it and answers success.
namespace Stubs
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading.Tasks;

    public sealed class AnalyticsServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public Uri Uri { get; }
        public ConcurrentQueue<string> Events { get; } = new ConcurrentQueue<string>();

        public AnalyticsServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Uri = new Uri($"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/");
            probe.Stop();
            _listener.Prefixes.Add(Uri.ToString());
            _listener.Start();
            _ = Task.Run(ServeAsync);
        }

        private async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                var context = await _listener.GetContextAsync();
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    Events.Enqueue(await reader.ReadToEndAsync());
                }
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }
}
