/*
 * LocalService is a single-use HTTP server for client tests. It finds a free loopback port by
 * letting a TcpListener bind port 0 and then releasing it. It registers that port as the
 * HttpListener prefix. The Served task accepts one request, records its method, path, headers and
 * UTF-8 body, and answers with the given reply and content type. Dispose closes the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal.Tests
{
    /// <summary>One-request HTTP service on 127.0.0.1: records the request and answers with the given reply.</summary>
    internal sealed class LocalService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public LocalService(string contentType, string reply)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end in a slash, so Url does too.
            Url = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Url);
            listener.Start();
            Served = Task.Run(async () =>
            {
                var context = await listener.GetContextAsync().ConfigureAwait(false);
                Method = context.Request.HttpMethod;
                Path = context.Request.Url.AbsolutePath;
                Headers = context.Request.Headers;
                // The body is decoded as UTF-8 whatever charset the request declares.
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    Body = await reader.ReadToEndAsync().ConfigureAwait(false);
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = contentType;
                // The length is set before writing, so the reply goes out with a Content-Length
                // header rather than chunked.
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                // Closing the response completes the exchange, which lets the client's call
                // return.
                context.Response.Close();
            });
        }

        public string Url { get; }
        public Task Served { get; }
        /// <summary>
        /// These setters run on the Served task, so the values are meaningful only once Served has
        /// completed.
        /// </summary>
        public string Method { get; private set; }
        public string Path { get; private set; }
        public System.Collections.Specialized.NameValueCollection Headers { get; private set; }
        public string Body { get; private set; }

        public void Dispose() => listener.Close();
    }
}
