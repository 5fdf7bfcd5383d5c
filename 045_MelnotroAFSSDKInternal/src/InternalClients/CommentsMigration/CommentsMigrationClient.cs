/*
 * Posts a batch of comment threads to the migration endpoint and returns the results the service
 * sends back. Building the request and reading the response are left to the RestHttpClient base.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

using Melnotro.AFSSDK.Clients.RestClient;
using Melnotro.AFSSDK.Internal.InternalClients.CommentsMigration.DTO;

namespace Melnotro.AFSSDK.Internal.InternalClients.CommentsMigration
{
    public sealed class CommentsMigrationClient : RestHttpClient
    {
        public CommentsMigrationClient(string serviceUrl,
                                       string apiVersion)
            : base(serviceUrl, apiVersion)
        { }

        public async Task<List<DTOCommentThreadMigrationResult>> MigrateCommentThreads(string sessionId, List<DTOMigrationCommentThread> threads, CancellationToken cancellationToken)
        {
            // All threads go as a single JSON array in one POST, together with the session id.
            var req = BuildPostRequestMessage("/migration/migrate", sessionId, JArray.FromObject(threads));
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await ExecuteHttpCallAsync<List<DTOCommentThreadMigrationResult>>(req, cancellationToken).ConfigureAwait(false);
        }
    }
}
