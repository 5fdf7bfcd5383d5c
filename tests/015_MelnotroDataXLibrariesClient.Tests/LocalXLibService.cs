// A few answers of an XLib OData service for the tests: a HttpListener on 127.0.0.1 holding one library's
// types and entities in memory; it records every request it gets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Melnotro.Data.XLibraries.Client.Tests
{
    internal sealed class LocalXLibService : IDisposable
    {
        /// <summary>
        /// The listener serves only under LibraryUri's prefix, and requests are read relative to
        /// that path.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();

        public LocalXLibService()
        {
            // Binding a TcpListener to port 0 lets the system pick a free loopback port. The probe
            // is stopped at once so that HttpListener can use the port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with "/", and the trailing slash also keeps the
            // stripped paths below free of a leading slash.
            LibraryUri = new Uri($"http://127.0.0.1:{port}/xlib/lib1/");
            listener.Prefixes.Add(LibraryUri.ToString());
            listener.Start();
            // Serve runs on a thread-pool task that is never awaited; its loop ends when the
            // listener stops.
            Task.Run(Serve);
        }

        public Uri LibraryUri { get; }

        public Dictionary<Guid, JObject> Types { get; } = new Dictionary<Guid, JObject>();

        public Dictionary<Guid, JObject> Entities { get; } = new Dictionary<Guid, JObject>();

        /// <summary>
        /// Each record holds the method, the unescaped path and query relative to the library, and
        /// the body. Adds are locked because Serve runs on another thread.
        /// </summary>
        public List<(string Method, string PathAndQuery, string Body)> Requests { get; } = new List<(string, string, string)>();

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync fails once the listener is stopped or closed, and returning here
                // ends Serve.
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // The library prefix is stripped and the rest unescaped, so
                // "/xlib/lib1/Types?$filter=Id%20eq%20…" gives path "Types" and a query containing
                // "Id eq …".
                var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring(LibraryUri.AbsolutePath.Length));
                var query = Uri.UnescapeDataString(context.Request.Url.Query);
                lock (Requests) Requests.Add((context.Request.HttpMethod, path + query, body));
                // The request is recorded before it is answered, so a test can see it even when
                // the answer is an error.
                var (status, answer) = Answer(context.Request.HttpMethod, path, query, body);
                // A null answer becomes an empty body, as used for 204, 404 and 405.
                var bytes = Encoding.UTF8.GetBytes(answer ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Routing is tried in a fixed order. The caps function comes first. Then the set is chosen
        /// from the path prefix. Other capitalized GETs without a key get an empty list, and
        /// anything else gets 404. Within a set, POST stores, GET lists, and a key in parentheses
        /// selects one item.
        /// </summary>
        private (int, string) Answer(string method, string path, string query, string body)
        {
            if (path == "Melnotro.Data.XLibraries.GetCaps()")
                return (200, new JObject { ["Id"] = Guid.Empty, ["WorkspaceId"] = Guid.Empty, ["KindId"] = Guid.Empty, ["Name"] = "Lib 1",
                    ["Version"] = "1.4", ["RevisionId"] = 7, ["SchemaRevisionId"] = 3, ["IsSecuritySupported"] = false, ["IsHistorySupported"] = true }.ToString());
            var set = path.StartsWith("Types") ? Types : path.StartsWith("Entities") ? Entities : null;
            // For example, a GET of "Categories" gets {"value":[]}. A lowercase path, or one with
            // a key, returns 404.
            if (set == null && method == "GET" && path.IndexOf('(') < 0 && path.Length > 0 && char.IsUpper(path[0]))
                return (200, "{\"value\":[]}");
            if (set == null)
                return (404, null);
            var open = path.IndexOf('(');
            if (open < 0 && method == "POST")
            {
                var created = JObject.Parse(body);
                // The new item is stored under its own Id, replacing any existing one, and the
                // body is echoed with 201.
                set[(Guid)created["Id"]] = created;
                return (201, body);
            }
            if (open < 0 && method == "GET")
            {
                // Only the key filters the client sends: "Id eq <guid>" terms.
                var wanted = query.Contains("$filter") ? set.Keys.Where(k => query.Contains("Id eq " + k)).ToList() : set.Keys.ToList();
                return (200, new JObject { ["value"] = new JArray(wanted.Select(k => set[k])) }.ToString());
            }
            // The key is the text between the first "(" and the first ")", so "Types(<guid>)"
            // gives that Guid.
            var key = Guid.Parse(path.Substring(open + 1, path.IndexOf(')') - open - 1));
            if (!set.TryGetValue(key, out var item))
                return (404, "{\"error\":{\"code\":\"\",\"message\":\"not found\"}}");
            if (method == "GET")
                return (200, item.ToString());
            if (method == "PATCH" || method == "PUT")
            {
                // Merge overlays the body's fields onto the stored object in place, so PATCH and
                // PUT both act as a partial update and reply 204.
                item.Merge(JObject.Parse(body));
                return (204, null);
            }
            // Any other method on an existing key, such as DELETE, gets 405.
            return (405, null);
        }

        public void Dispose()
        {
            // Stopping the listener makes the pending GetContextAsync fail, which ends the Serve
            // loop.
            listener.Stop();
            listener.Close();
        }
    }
}
