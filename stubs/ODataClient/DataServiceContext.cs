// Stand-in for Microsoft.OData.Client.DataServiceContext (package not served): talks OData v4 JSON to the
// service root it is given over HttpClient; tracks materialized/added entities and sends their changes on save
// (one request per change, in the order queued; a failing request stops the save and throws).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Microsoft.OData.Client
{
    public class DataServiceContext
    {
        private readonly List<EntityDescriptor> pending = new List<EntityDescriptor>();

        public DataServiceContext(Uri serviceRoot)
        {
            var root = serviceRoot.OriginalString;
            BaseUri = new Uri(root.EndsWith("/") ? root : root + "/");
            HttpClient = new HttpClient();
        }

        public Uri BaseUri { get; }

        /// <summary>Raised before each request goes out; handlers may set its headers.</summary>
        public event EventHandler<SendingRequest2EventArgs> SendingRequest2;

        /// <summary>Raised when each response arrives, before its body is read.</summary>
        public event EventHandler<ReceivingResponseEventArgs> ReceivingResponse;

        public EntityTracker EntityTracker { get; } = new EntityTracker();

        /// <summary>Client the requests go through (headers such as authorization may be set on it).</summary>
        public HttpClient HttpClient { get; set; }

        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            Converters = { new StringEnumConverter(), new DerivedTypeConverter() },
            NullValueHandling = NullValueHandling.Include,
            DateParseHandling = DateParseHandling.DateTimeOffset
        };

        public DataServiceQuery<T> CreateQuery<T>(string entitySetName)
        {
            return new DataServiceQuery<T>(this, entitySetName, true);
        }

        public bool TryGetUri(object entity, out Uri identity)
        {
            identity = EntityTracker.TryGetEntityDescriptor(entity)?.EditLink;
            return identity != null;
        }

        public DataServiceQuery<T> CreateFunctionQuery<T>(string path, string functionName, bool isComposable, params UriOperationParameter[] parameters)
        {
            return new DataServiceQuery<T>(this, JoinPath(path, FunctionSegment(functionName, parameters)), isComposable);
        }

        public DataServiceQuerySingle<T> CreateFunctionQuerySingle<T>(string path, string functionName, bool isComposable, params UriOperationParameter[] parameters)
        {
            return new DataServiceQuerySingle<T>(this, JoinPath(path, FunctionSegment(functionName, parameters)), isComposable);
        }

        public void AddObject(string entitySetName, object entity)
        {
            // An entity that is already tracked is set back to Added and queued again here, while
            // the library throws InvalidOperationException for an entity it already tracks.
            var descriptor = EntityTracker.GetOrAdd(entity);
            descriptor.EntitySetName = entitySetName;
            descriptor.State = EntityStates.Added;
            if (entity is BaseEntityType baseEntity)
                baseEntity.Context = this;
            Queue(descriptor);
        }

        public void UpdateObject(object entity)
        {
            var descriptor = EntityTracker.TryGetEntityDescriptor(entity)
                             ?? throw new InvalidOperationException("The context is not currently tracking the entity.");
            if (descriptor.State == EntityStates.Unchanged)
            {
                descriptor.State = EntityStates.Modified;
                Queue(descriptor);
            }
        }

        /// <summary>Stops tracking the entity; false when it was not tracked.</summary>
        public bool Detach(object entity)
        {
            var descriptor = EntityTracker.TryGetEntityDescriptor(entity);
            if (descriptor == null)
                return false;
            pending.Remove(descriptor);
            EntityTracker.Remove(entity);
            return true;
        }

        /// <summary>Request timeout in seconds (that of the HttpClient the requests go through).</summary>
        public int Timeout
        {
            get => (int)HttpClient.Timeout.TotalSeconds;
            set => HttpClient.Timeout = TimeSpan.FromSeconds(value);
        }

        public void DeleteObject(object entity)
        {
            var descriptor = EntityTracker.TryGetEntityDescriptor(entity)
                             ?? throw new InvalidOperationException("The context is not currently tracking the entity.");
            if (descriptor.State == EntityStates.Added)
            {
                pending.Remove(descriptor);
                EntityTracker.Remove(entity);
                return;
            }
            descriptor.State = EntityStates.Deleted;
            Queue(descriptor);
        }

        private void Queue(EntityDescriptor descriptor)
        {
            if (!pending.Contains(descriptor))
                pending.Add(descriptor);
        }

        public Task SaveChangesAsync() => SaveChangesAsync(SaveChangesOptions.None);

        /// <summary>
        /// Only ReplaceOnUpdate is read. The batch options and ContinueOnError are ignored, so
        /// every change goes out as its own request. The first failure ends the save and leaves the
        /// failed change and later ones queued. The library sends one $batch request for the batch
        /// options and goes on past failures with ContinueOnError.
        /// </summary>
        public async Task SaveChangesAsync(SaveChangesOptions options)
        {
            while (pending.Count > 0)
            {
                var descriptor = pending[0];
                switch (descriptor.State)
                {
                    case EntityStates.Added:
                        await SendAsync(HttpMethod.Post, new Uri(BaseUri, descriptor.EntitySetName), Serialize(descriptor.Entity));
                        // The edit link is built from the key values that were sent, and the
                        // response body is never read back into the entity, so keys or values set
                        // by the server stay unknown; the library takes the link and values from
                        // the response.
                        descriptor.EditLink = new Uri(BaseUri, descriptor.EntitySetName + "(" + Serializer.GetKeyString(this, KeyValues(descriptor.Entity)) + ")");
                        descriptor.State = EntityStates.Unchanged;
                        break;
                    case EntityStates.Modified:
                        var method = (options & SaveChangesOptions.ReplaceOnUpdate) != 0 ? HttpMethod.Put : new HttpMethod("PATCH");
                        await SendAsync(method, descriptor.EditLink, Serialize(descriptor.Entity));
                        descriptor.State = EntityStates.Unchanged;
                        break;
                    case EntityStates.Deleted:
                        await SendAsync(HttpMethod.Delete, descriptor.EditLink, null);
                        EntityTracker.Remove(descriptor.Entity);
                        break;
                }
                pending.RemoveAt(0);
            }
        }

        internal async Task<string> SendAsync(HttpMethod method, Uri uri, string jsonBody, bool notFoundAsNull = false,
            System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var request = new HttpRequestMessage(method, uri))
            {
                request.Headers.Add("OData-Version", "4.0");
                request.Headers.Accept.ParseAdd("application/json");
                if (jsonBody != null)
                    request.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                SendingRequest2?.Invoke(this, new SendingRequest2EventArgs(new HttpRequestMessageData(request)));
                using (var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    ReceivingResponse?.Invoke(this, new ReceivingResponseEventArgs(new HttpResponseMessageData(response)));
                    var text = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (notFoundAsNull && response.StatusCode == System.Net.HttpStatusCode.NotFound)
                        return null;
                    if (!response.IsSuccessStatusCode)
                        throw method == HttpMethod.Get
                            ? new DataServiceQueryException($"{method} {uri} failed: {(int)response.StatusCode} {text}", (int)response.StatusCode, text)
                            : new DataServiceRequestException($"{method} {uri} failed: {(int)response.StatusCode} {text}", (int)response.StatusCode, text);
                    return text;
                }
            }
        }

        internal static string Serialize(object value) => JsonConvert.SerializeObject(value, JsonSettings);

        internal static Dictionary<string, object> KeyValues(object entity)
        {
            var type = entity.GetType();
            var names = type.GetCustomAttribute<KeyAttribute>(true)?.KeyNames ?? new[] { "Id" };
            return names.ToDictionary(n => n, n => type.GetProperty(n)?.GetValue(entity));
        }

        /// <summary>Turns one JSON item of a response into T and, for entities, tracks it under its edit link.</summary>
        internal T Materialize<T>(JToken token, string entitySetPath)
        {
            // Each response item becomes a new, separately tracked object, even when an entity
            // with the same key is already tracked; by default (MergeOption.AppendOnly) the
            // library hands back the instance it already tracks.
            var value = token.ToObject<T>(JsonSerializer.Create(JsonSettings));
            if (value != null && token is JObject obj && (value is BaseEntityType || typeof(T).GetCustomAttribute<KeyAttribute>(true) != null))
            {
                if (value is BaseEntityType baseEntity)
                    baseEntity.Context = this;
                var descriptor = EntityTracker.GetOrAdd(value);
                var link = (string)obj["@odata.editLink"] ?? (string)obj["@odata.id"];
                descriptor.EditLink = link != null
                    ? new Uri(BaseUri, link)
                    : new Uri(BaseUri, entitySetPath + "(" + Serializer.GetKeyString(this, KeyValues(value)) + ")");
                descriptor.EntitySetName = entitySetPath;
                descriptor.State = EntityStates.Unchanged;
            }
            return value;
        }

        internal static string JoinPath(string path, string segment) =>
            string.IsNullOrEmpty(path) ? segment : path.TrimEnd('/') + "/" + segment;

        private static string FunctionSegment(string functionName, UriOperationParameter[] parameters)
        {
            return functionName + "(" + string.Join(",", (parameters ?? new UriOperationParameter[0])
                .Select(p => p.Name + "=" + Uri.EscapeDataString(Serializer.FormatLiteral(p.Value, true)))) + ")";
        }
    }

    /// <summary>Formats key and parameter values as OData URL literals.</summary>
    public static class Serializer
    {
        public static string GetKeyString(DataServiceContext context, IDictionary<string, object> keys)
        {
            if (keys.Count == 1)
                return Uri.EscapeDataString(FormatLiteral(keys.Values.First(), false));
            return string.Join(",", keys.Select(k => k.Key + "=" + Uri.EscapeDataString(FormatLiteral(k.Value, false))));
        }

        internal static string FormatLiteral(object value, bool functionParameter)
        {
            switch (value)
            {
                case null: return "null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case bool b: return b ? "true" : "false";
                case Guid g: return g.ToString("D");
                case DateTimeOffset d: return d.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz", System.Globalization.CultureInfo.InvariantCulture);
                case DateTime dt: return new DateTimeOffset(dt).ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz", System.Globalization.CultureInfo.InvariantCulture);
                case Enum e: return "'" + e + "'";
                case System.Collections.IEnumerable list when functionParameter:
                    return JsonConvert.SerializeObject(list, DataServiceContext.JsonSettings);
                case IFormattable f: return f.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }
    }
}
