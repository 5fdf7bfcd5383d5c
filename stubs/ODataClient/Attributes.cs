// Stand-in for Microsoft.OData.Client (not served): OriginalNameAttribute, KeyAttribute, BaseEntityType,
// SaveChangesOptions and the operation parameters, as the generated XLib proxies use them.
using System;

namespace Microsoft.OData.Client
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class OriginalNameAttribute : Attribute
    {
        public OriginalNameAttribute(string originalName) { OriginalName = originalName; }
        public string OriginalName { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute(string keyName) { KeyNames = new[] { keyName }; }
        public KeyAttribute(params string[] keyNames) { KeyNames = keyNames; }
        public string[] KeyNames { get; }
    }

    /// <summary>Base of generated entity types: the context that materialized or tracks the entity.</summary>
    public abstract class BaseEntityType
    {
        [Newtonsoft.Json.JsonIgnore]
        protected internal DataServiceContext Context { get; set; }
    }

    [Flags]
    public enum SaveChangesOptions
    {
        None = 0,
        BatchWithSingleChangeset = 1,
        ContinueOnError = 2,
        ReplaceOnUpdate = 4,
        PostOnlySetProperties = 8,
        BatchWithIndependentOperations = 16,
        UseRelativeUri = 32,
        UseJsonBatch = 64
    }

    public abstract class OperationParameter
    {
        protected OperationParameter(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public sealed class UriOperationParameter : OperationParameter
    {
        public UriOperationParameter(string name, object value) : base(name, value) { }
    }

    public sealed class BodyOperationParameter : OperationParameter
    {
        public BodyOperationParameter(string name, object value) : base(name, value) { }
    }

    public enum EntityStates { Detached = 1, Unchanged = 2, Added = 4, Deleted = 8, Modified = 16 }

    public sealed class EntityDescriptor
    {
        internal EntityDescriptor(object entity) { Entity = entity; }
        public object Entity { get; }
        public Uri EditLink { get; internal set; }
        public EntityStates State { get; internal set; }
        internal string EntitySetName { get; set; }
    }

    public sealed class EntityTracker
    {
        private readonly System.Collections.Generic.Dictionary<object, EntityDescriptor> descriptors =
            new System.Collections.Generic.Dictionary<object, EntityDescriptor>(ReferenceComparer.Instance);

        public EntityDescriptor TryGetEntityDescriptor(object entity)
        {
            return entity != null && descriptors.TryGetValue(entity, out var d) ? d : null;
        }

        internal EntityDescriptor GetOrAdd(object entity)
        {
            if (!descriptors.TryGetValue(entity, out var d))
                descriptors[entity] = d = new EntityDescriptor(entity);
            return d;
        }

        internal void Remove(object entity) => descriptors.Remove(entity);

        internal System.Collections.Generic.IEnumerable<EntityDescriptor> Descriptors => descriptors.Values;

        private sealed class ReferenceComparer : System.Collections.Generic.IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }

    /// <summary>Thrown when the service answers a request with an error status.</summary>
    public class DataServiceRequestException : InvalidOperationException
    {
        /// <summary>
        /// StatusCode and ResponseBody sit on the exception itself in this stub; the library's
        /// DataServiceRequestException instead carries a Response, and the failed operation's
        /// status comes on a DataServiceClientException given as its inner exception.
        /// </summary>
        public DataServiceRequestException(string message, int statusCode) : base(message) { StatusCode = statusCode; }
        public DataServiceRequestException(string message, int statusCode, string responseBody) : this(message, statusCode) { ResponseBody = responseBody; }
        public int StatusCode { get; }
        /// <summary>The body of the error reply (the service's OData error JSON, when it sends one).</summary>
        public string ResponseBody { get; }
    }

    /// <summary>Thrown when a query (GET) is answered with an error status.</summary>
    public class DataServiceQueryException : DataServiceRequestException
    {
        public DataServiceQueryException(string message, int statusCode, string responseBody) : base(message, statusCode, responseBody)
        {
            Response = new QueryOperationResponse(statusCode);
        }
        public QueryOperationResponse Response { get; }
    }

    public class QueryOperationResponse
    {
        public QueryOperationResponse(int statusCode) { StatusCode = statusCode; }
        public int StatusCode { get; }
    }
}
