using System.Net;
using System.Text;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using RestSharp.Serialization.Json;

namespace Belroza.RestSharpGraphQL
{
    /// <summary>A GraphQL operation (query or mutation).</summary>
    /// <typeparam name="TData">Type of the <c>data</c> field in the response.</typeparam>
    public abstract class GraphQLOperation<TData>
    {
        /// <summary>
        /// These keys are the standard GraphQL request field names and must match what the server
        /// expects in the JSON body.
        /// </summary>
        const string QueryKey = "query";
        const string VariablesKey = "variables";
        const string OperationNameKey = "operationName";

        /// <summary>Create new instance of <see cref="GraphQLOperation{T}"/>.</summary>
        /// <param name="query">GraphQL query or mutation string to be executed.</param>
        /// <param name="variables">Variables values for the <paramref name="query" />.</param>
        /// <param name="operationName">
        ///     If the provided <paramref name="query" /> string contains multiple named operations, the intended
        ///     operation must be specified by passing its name using the <paramref name="operationName" /> parameter.
        /// </param>
        protected GraphQLOperation(string query, object? variables = null, string? operationName = null)
        {
            // The query is required, but variables and operation name may be null and are then
            // left out of the request body.
            Query = query ?? throw new ArgumentNullException(QueryKey);
            Variables = variables;
            OperationName = operationName;
        }

        /// <summary><inheritdoc cref="Query" path="/summary" /></summary>
        public string Query { get; }

        /// <summary><inheritdoc cref="Variables" path="/summary" /></summary>
        public object? Variables { get; }

        /// <summary><inheritdoc cref="OperationName" path="/summary" /></summary>
        public string? OperationName { get; }

        /// <summary>GraphQL errors in the execution response.</summary>
        public IReadOnlyList<GraphQLError>? Errors { get; private set; }

        /// <summary>Implementation specific response content (if any).</summary>
        /// <remarks>Per GraphQL specification, the Extensions field is reserved for implementers to extend the protocol for their needs.</remarks>
        public IReadOnlyDictionary<string, object>? Extensions { get; private set; }

        /// <summary>Gets configured <see cref="RestClient" />.</summary>
        /// <returns>An asynchronous task for the configured <see cref="RestClient" />.</returns>
        protected abstract Task<RestClient> GetRestClientAsync();

        /// <summary>Gets serializer used to serialize parameters (<see cref="Query" />, <see cref="Variables" />, <see cref="OperationName" />).</summary>
        /// <returns><see cref="ISerializer" /> instance.</returns>
        protected virtual ISerializer GetSerializer() => new JsonSerializer();

        /// <summary>Gets deserializer used to deserialize resulting <see cref="GraphQLResponse{T}" />.</summary>
        /// <returns><see cref="IDeserializer" /> instance</returns>
        protected virtual IDeserializer GetDeserializer() => new JsonDeserializer();

        /// <summary>Check and throw <see cref="GraphQLException"/> if any errors encountered in the execution response.</summary>
        public void AssertNoErrors()
        {
            // A null or empty error list means success, so nothing is thrown.
            if (Errors is null || Errors.Count == 0) return;

            var errorMessage = new StringBuilder();
            if (Errors.Count > 1)
            {
                // Only the first error goes into the message; the prefix such as "Error 1/3:"
                // shows more exist, and the full list travels on the exception.
                errorMessage.AppendLine($"Error 1/{Errors.Count}:");
            }
            var error = Errors[0];
            errorMessage.AppendLine($"Message: {error.Message}");
            if (error.Path != null && error.Path.Count > 0)
            {
                errorMessage.Append("Path: ");
                // Path segments are joined with slashes, so a path of ["user", 0, "name"] becomes
                // "Path: /user/0/name".
                foreach (var pathComponent in error.Path) errorMessage.Append($"/{pathComponent}");
                errorMessage.AppendLine();
            }

            throw new GraphQLException(errorMessage.ToString(), Errors);
        }

        /// <summary>Execute GraphQL query or mutation.</summary>
        /// <returns><typeparamref name="TData" />: value of the <c>data</c> field in the response.</returns>
        /// <exception cref="InvalidOperationException"><see cref="GetRestClientAsync"/> (or <see cref="GetSerializer"/>; or <see cref="GetDeserializer"/>) returns null.</exception>
        /// <exception cref="WebException">Communication failed between your client to the GraphQL server.</exception>
        /// <exception cref="InvalidCastException">Received invalid response from the service.</exception>
        /// <remarks>Call <see cref="AssertNoErrors" /> afterwards to check for query / mutation failures (<see cref="Errors" />).</remarks>
        public async virtual Task<TData?> ExecuteAsync()
        {
            // Errors are cleared first so a failed or thrown call does not leave the previous
            // execution's errors behind.
            Errors = null;

            var restClient = await GetRestClientAsync();
            if (restClient is null) throw new InvalidOperationException($"{nameof(GetRestClientAsync)} returns null.");
            var serializer = GetSerializer() ?? throw new InvalidOperationException($"{nameof(GetSerializer)} returns null.");
            var deserializer = GetDeserializer() ?? throw new InvalidOperationException($"{nameof(GetDeserializer)} returns null.");

            var parameters = new Dictionary<string, object>() { { QueryKey, Query } };
            // Optional fields are added only when set, so the body never carries null variables or
            // operationName.
            if (Variables != null) parameters.Add(VariablesKey, Variables);
            if (OperationName != null) parameters.Add(OperationNameKey, OperationName);

            var restRequest = new RestRequest(Method.POST)
            {
                RequestFormat = DataFormat.Json,
                JsonSerializer = serializer
            }.AddJsonBody(parameters);

            var response = await restClient.ExecuteTaskAsync(restRequest);
            if (response.ResponseStatus != ResponseStatus.Completed) throw new WebException(response.ErrorMessage, response.ErrorException);

            // The whole response is deserialized even for error responses; GraphQL errors are only
            // stored here and thrown only by AssertNoErrors.
            var graphQLresponse = deserializer.Deserialize<GraphQLResponse<TData>>(response);
            Errors = graphQLresponse.Errors;
            Extensions = graphQLresponse.Extensions;
            // Data may be null when the server reports errors, so callers should check Errors
            // before trusting it.
            return graphQLresponse.Data;
        }
    }
}
