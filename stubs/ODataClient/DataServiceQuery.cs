// Stand-in for Microsoft.OData.Client.DataServiceQuery<T>, DataServiceQuerySingle<T> and DataServiceActionQuery
// (package not served): a resource path on the context; LINQ Where/OrderBy/Skip/Take become $filter/$orderby/
// $skip/$top, and enumerating or executing sends GET (following @odata.nextLink for every page).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Microsoft.OData.Client
{
    public class DataServiceQuery<TElement> : IOrderedQueryable<TElement>, IQueryProvider
    {
        private readonly Expression expression;

        public DataServiceQuery(DataServiceContext context, string path, bool isComposable)
        {
            Context = context;
            Path = path;
            IsComposable = isComposable;
            expression = Expression.Constant(this);
        }

        private DataServiceQuery(DataServiceContext context, string path, bool isComposable, Expression expression)
        {
            Context = context;
            Path = path;
            IsComposable = isComposable;
            this.expression = expression;
        }

        private DataServiceQuery(DataServiceQuery<TElement> query, string expand) : this(query.Context, query.Path, query.IsComposable, query.expression)
        {
            expands = query.expands.Concat(new[] { expand }).ToArray();
        }

        private string[] expands = new string[0];

        /// <summary>The query with one more navigation path ("A/B") expanded in the results.</summary>
        public DataServiceQuery<TElement> Expand(string path) => new DataServiceQuery<TElement>(this, path);

        public DataServiceContext Context { get; }

        public bool IsComposable { get; }

        internal string Path { get; }

        public Type ElementType => typeof(TElement);

        public Expression Expression => expression;

        public IQueryProvider Provider => this;

        public string GetKeyPath(string keyString) => Path + "(" + keyString + ")";

        public string AppendRequestUri(string nextSegment) => DataServiceContext.JoinPath(Path, nextSegment);

        public DataServiceQuery<T> CreateFunctionQuery<T>(string functionName, bool isComposable, params UriOperationParameter[] parameters)
            => Context.CreateFunctionQuery<T>(Path, functionName, isComposable, parameters);

        public DataServiceQuerySingle<T> CreateFunctionQuerySingle<T>(string functionName, bool isComposable, params UriOperationParameter[] parameters)
            => Context.CreateFunctionQuerySingle<T>(Path, functionName, isComposable, parameters);

        public Uri RequestUri => new Uri(Context.BaseUri, Path + QueryTranslator.AppendExpand(QueryTranslator.Translate(expression), expands));

        public Task<IEnumerable<TElement>> ExecuteAsync() => ExecuteAsync(default(System.Threading.CancellationToken));

        public async Task<IEnumerable<TElement>> ExecuteAsync(System.Threading.CancellationToken cancellationToken)
        {
            var result = new List<TElement>();
            Uri next = RequestUri;
            // The loop follows @odata.nextLink until a page has none, so enumerating or
            // ExecuteAsync loads every page; in the library they give only the first page, and the
            // rest comes through continuations or GetAllPagesAsync.
            while (next != null)
            {
                var json = JObject.Parse(await Context.SendAsync(HttpMethod.Get, next, null, cancellationToken: cancellationToken).ConfigureAwait(false));
                foreach (var item in (JArray)json["value"] ?? new JArray())
                    result.Add(Context.Materialize<TElement>(item, EntitySetPath));
                var nextLink = (string)json["@odata.nextLink"];
                next = nextLink == null ? null : new Uri(Context.BaseUri, nextLink);
            }
            return result;
        }

        public Task<IEnumerable<TElement>> GetAllPagesAsync() => ExecuteAsync();

        public Task<IEnumerable<TElement>> GetAllPagesAsync(System.Threading.CancellationToken cancellationToken) => ExecuteAsync(cancellationToken);

        private string EntitySetPath
        {
            get
            {
                var cut = Path.IndexOf('(');
                return cut < 0 ? Path : Path.Substring(0, cut);
            }
        }

        public IEnumerator<TElement> GetEnumerator() => ExecuteAsync().GetAwaiter().GetResult().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => RequestUri.ToString();

        /// <summary>
        /// This and the generic overload below keep the path but not the Expand paths, so an Expand
        /// followed by a LINQ operator sends no $expand; the library keeps the expansion.
        /// </summary>
        IQueryable IQueryProvider.CreateQuery(Expression e)
        {
            var elementType = e.Type.GetGenericArguments().FirstOrDefault() ?? typeof(TElement);
            return (IQueryable)Activator.CreateInstance(typeof(DataServiceQuery<>).MakeGenericType(elementType),
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                new object[] { Context, Path, IsComposable, e }, null);
        }

        IQueryable<T> IQueryProvider.CreateQuery<T>(Expression e) => new DataServiceQuery<T>(Context, Path, IsComposable, e);

        object IQueryProvider.Execute(Expression e) => throw new NotSupportedException("Only enumerated queries are supported: " + e);

        T IQueryProvider.Execute<T>(Expression e)
        {
            // First/Single/Count and the like run on the fetched items.
            var call = e as MethodCallExpression ?? throw new NotSupportedException(e.ToString());
            // The source query is fetched in full, all pages, and First, Count and the like run in
            // memory; the library folds them into the request instead, such as $top for First or a
            // $count request for Count.
            var source = ((IQueryProvider)this).CreateQuery(call.Arguments[0]);
            var items = ((IEnumerable)source).Cast<object>().ToList();
            var elementType = call.Arguments[0].Type.GetGenericArguments()[0];
            var typed = typeof(Enumerable).GetMethod(nameof(Enumerable.Cast)).MakeGenericMethod(elementType).Invoke(null, new object[] { items });
            var args = new List<Expression> { Expression.Constant(Queryable.AsQueryable((IEnumerable)typed)) };
            args.AddRange(call.Arguments.Skip(1));
            return (T)Expression.Lambda(Expression.Call(call.Method, args)).Compile().DynamicInvoke();
        }
    }

    public class DataServiceQuerySingle<TElement>
    {
        public DataServiceQuerySingle(DataServiceContext context, string path) : this(context, path, true) { }

        public DataServiceQuerySingle(DataServiceContext context, string path, bool isComposable)
        {
            Context = context;
            Path = path;
            IsComposable = isComposable;
        }

        public DataServiceQuerySingle(DataServiceQuerySingle<TElement> query) : this(query.Context, query.Path, query.IsComposable)
        {
            expands = query.expands;
        }

        private string[] expands = new string[0];

        /// <summary>The query with one more navigation path ("A/B") expanded in the result.</summary>
        public DataServiceQuerySingle<TElement> Expand(string path)
            => new DataServiceQuerySingle<TElement>(this) { expands = expands.Concat(new[] { path }).ToArray() };

        public DataServiceContext Context { get; }

        public bool IsComposable { get; }

        internal string Path { get; }

        public string AppendRequestUri(string nextSegment) => DataServiceContext.JoinPath(Path, nextSegment);

        public DataServiceQuery<T> CreateFunctionQuery<T>(string functionName, bool isComposable, params UriOperationParameter[] parameters)
            => Context.CreateFunctionQuery<T>(Path, functionName, isComposable, parameters);

        public DataServiceQuerySingle<T> CreateFunctionQuerySingle<T>(string functionName, bool isComposable, params UriOperationParameter[] parameters)
            => Context.CreateFunctionQuerySingle<T>(Path, functionName, isComposable, parameters);

        /// <summary>GET of the resource; a missing resource (404) gives default.</summary>
        public Task<TElement> GetValueAsync() => GetValueAsync(default(System.Threading.CancellationToken));

        public async Task<TElement> GetValueAsync(System.Threading.CancellationToken cancellationToken)
        {
            // A 404 ends in default here; the library throws DataServiceQueryException for it
            // unless the context's IgnoreResourceNotFoundException is set.
            var text = await Context.SendAsync(HttpMethod.Get, new Uri(Context.BaseUri, Path + QueryTranslator.AppendExpand("", expands)), null, notFoundAsNull: true, cancellationToken: cancellationToken).ConfigureAwait(false);
            if (string.IsNullOrEmpty(text))
                return default;
            var token = JToken.Parse(text);
            if (token is JObject obj && obj.Count > 0 && obj.Properties().All(p => p.Name == "value" || p.Name.StartsWith("@")) && obj["value"] != null)
                token = obj["value"];
            if (token.Type == JTokenType.Null)
                return default;
            var cut = Path.LastIndexOf('(');
            return Context.Materialize<TElement>(token, cut < 0 ? Path : Path.Substring(0, cut));
        }

        public TElement GetValue() => GetValueAsync().GetAwaiter().GetResult();
    }

    public class DataServiceActionQuery
    {
        private readonly DataServiceContext context;
        private readonly string requestUri;
        private readonly BodyOperationParameter[] parameters;

        public DataServiceActionQuery(DataServiceContext context, string requestUriString, params BodyOperationParameter[] parameters)
        {
            this.context = context;
            requestUri = requestUriString;
            this.parameters = parameters ?? new BodyOperationParameter[0];
        }

        public Uri RequestUri => new Uri(context.BaseUri, requestUri);

        /// <summary>POSTs the action with its parameters as one JSON object.</summary>
        public Task ExecuteAsync() => ExecuteAsync(default(System.Threading.CancellationToken));

        public async Task ExecuteAsync(System.Threading.CancellationToken cancellationToken)
        {
            var body = new JObject();
            foreach (var p in parameters)
                body[p.Name] = p.Value == null ? JValue.CreateNull() : JToken.Parse(DataServiceContext.Serialize(p.Value));
            await context.SendAsync(HttpMethod.Post, RequestUri, body.ToString(), cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        public void Execute() => ExecuteAsync().GetAwaiter().GetResult();
    }

    public class DataServiceActionQuerySingle<T>
    {
        private readonly DataServiceContext context;
        private readonly string requestUri;
        private readonly BodyOperationParameter[] parameters;

        public DataServiceActionQuerySingle(DataServiceContext context, string requestUriString, params BodyOperationParameter[] parameters)
        {
            this.context = context;
            requestUri = requestUriString;
            this.parameters = parameters ?? new BodyOperationParameter[0];
        }

        public Uri RequestUri => new Uri(context.BaseUri, requestUri);

        /// <summary>POSTs the action with its parameters as one JSON object and reads the single result.</summary>
        public Task<T> GetValueAsync() => GetValueAsync(default(System.Threading.CancellationToken));

        public async Task<T> GetValueAsync(System.Threading.CancellationToken cancellationToken)
        {
            var body = new JObject();
            foreach (var p in parameters)
                body[p.Name] = p.Value == null ? JValue.CreateNull() : JToken.Parse(DataServiceContext.Serialize(p.Value));
            var text = await context.SendAsync(HttpMethod.Post, RequestUri, body.ToString(), cancellationToken: cancellationToken).ConfigureAwait(false);
            if (string.IsNullOrEmpty(text))
                return default;
            var token = JToken.Parse(text);
            if (token is JObject obj && obj["value"] != null && obj.Properties().All(p => p.Name == "value" || p.Name.StartsWith("@")))
                token = obj["value"];
            return token.Type == JTokenType.Null ? default : context.Materialize<T>(token, requestUri);
        }

        public T GetValue() => GetValueAsync().GetAwaiter().GetResult();
    }
}
