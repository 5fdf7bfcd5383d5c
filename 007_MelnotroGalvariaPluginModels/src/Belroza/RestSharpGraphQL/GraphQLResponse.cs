using System;
using System.Collections.Generic;

namespace Belroza.RestSharpGraphQL
{
    /// <summary>GraphQL error found during the execution of a GraphQL operation.</summary>
    public class GraphQLError
    {
        /// <summary>A description of the error for an API consumer.</summary>
        /// <remarks>Per GraphQL specification, every error must contain a Message entry.</remarks>
        public string Message { get; set; }
        /// <summary>A list of GraphQL query path segments starting at the root of the query and ending with a field that produced the error.</summary>
        public List<object>? Path { get; set; }
        /// <summary>Locations in the GraphQL request document where the error occurred.</summary>
        public List<GraphQLLocation>? Locations { get; set; }
        /// <summary>Implementation specific error properties.</summary>
        /// <remarks>Per GraphQL specification, the Extensions field is reserved for implementers to extend the protocol for their needs.</remarks>
        public Dictionary<string, object>? Extensions { get; set; }
    }

    /// <summary>Line and column where the given GraphQL error occurred.</summary>
    /// <remarks>Note that zero-based (0-n) column numbers are not permitted by the specification and the first column is indexed as 1 (1-n).</remarks>
    public sealed class GraphQLLocation
    {
        /// <summary>Line number (1-n).</summary>
        public int Line { get; set; }
        /// <summary>Column number (1-n).</summary>
        public int Column { get; set; }
    }

    /// <summary>Representation of the execution response to a GraphQL operation.</summary>
    /// <typeparam name="T">Type of the <c>data</c> field of the response.</typeparam>
    public class GraphQLResponse<T>
    {
        /// <summary>Data of the operation's response.</summary>
        /// <remarks>Per GraphQL specification, this must be <c>null</c> if an error is raised during the execution of a GraphQL operation.</remarks>
        public T? Data { get; set; }
        /// <summary>List of errors from this operation.</summary>
        public List<GraphQLError>? Errors { get; set; }
        /// <summary>Implementation specific response content (if any).</summary>
        /// <remarks>Per GraphQL specification, the Extensions field is reserved for implementers to extend the protocol for their needs.</remarks>
        public Dictionary<string, object>? Extensions { get; set; }
    }

    /// <summary>Exception if any GraphQL errors encountered in the operation.</summary>
    [Serializable]
    public class GraphQLException : Exception
    {
        /// <summary>Create new instance of the exception.</summary>
        /// <param name="message">
        ///     <inheritdoc
        ///         cref="Exception(string)"
        ///         path="/param[@name='message']" />
        /// </param>
        /// <param name="errors">
        ///     <inheritdoc
        ///         cref="Errors"
        ///         path="/summary" />
        /// </param>
        public GraphQLException(string message, IReadOnlyList<GraphQLError> errors) : base(message)
            => Errors = errors;

        /// <summary>Gets GraphQL errors.</summary>
        public IReadOnlyList<GraphQLError> Errors { get; }
    }
}
