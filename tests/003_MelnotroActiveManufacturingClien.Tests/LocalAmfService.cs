// A few answers of the AMF OData service for the tests: a HttpListener on 127.0.0.1 that answers each
// "METHOD path" from a table the test fills, and records every request it gets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Melnotro.ActiveManufacturing.Client.Tests
{
    internal sealed class LocalAmfService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public LocalAmfService()
        {
            // Binding a TCP listener to port 0 lets the system pick a free port; it is stopped at
            // once so the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ServiceUri = new Uri($"http://127.0.0.1:{port}/amf/odata/");
            listener.Prefixes.Add(ServiceUri.ToString());
            listener.Start();
            // The listener starts before Serve runs, so requests sent right after construction
            // wait in its queue instead of being refused.
            Task.Run(Serve);
        }

        public Uri ServiceUri { get; }

        /// <summary>Answers by "METHOD path" (path relative to the service root, without the query).</summary>
        public Dictionary<string, (int Status, string Body)> Answers { get; } = new Dictionary<string, (int, string)>();

        public List<(string Method, string PathAndQuery, string Body, string Authorization)> Requests { get; } =
            new List<(string, string, string, string)>();

        /// <summary>
        /// Handles one request at a time until the listener closes; after Dispose closes it, the
        /// pending GetContextAsync throws and the loop returns.
        /// </summary>
        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // Removes the root's path so keys are relative, e.g. /amf/odata/Invoices becomes
                // Invoices; the recorded entry then appends the unescaped query, giving
                // Invoices?$filter=... for the tests to compare.
                var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring(ServiceUri.AbsolutePath.Length));
                // Locked because entries are added from the pool thread that runs Serve.
                lock (Requests)
                    Requests.Add((context.Request.HttpMethod, path + Uri.UnescapeDataString(context.Request.Url.Query), body, context.Request.Headers["Authorization"]));
                // A method and path pair with no entry gets a 404 with an OData-style error body.
                var (status, answer) = Answers.TryGetValue(context.Request.HttpMethod + " " + path, out var a) ? a : (404, "{\"error\":{\"code\":\"NotFound\",\"message\":\"No such resource\"}}");
                // A null answer is sent as an empty body.
                var bytes = Encoding.UTF8.GetBytes(answer ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
