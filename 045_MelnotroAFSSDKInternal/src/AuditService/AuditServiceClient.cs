/*
 * Sends batches of audit events to the audit service. The events are serialized into a single JSON
 * array and posted to the /audit path with the caller's session id, using the request builder and
 * sender inherited from RestHttpClient.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Clients.RestClient;
using Melnotro.AFSSDK.Internal.AuditService.DTO;
using Newtonsoft.Json.Linq;

namespace Melnotro.AFSSDK.Internal.AuditService
{
    public sealed class AuditServiceClient : RestHttpClient
    {
        public AuditServiceClient(string serviceUrl, string apiVersion = "unversioned") : base(serviceUrl, apiVersion)
        {
        }

        /// <summary>
        ///     Post audit events
        /// </summary>
        public async Task PostEvents(string sessionId, IEnumerable<AuditEvent> events
            , CancellationToken cancellationToken)
        {
            var eventsArray = JArray.FromObject(events);
            var msg = BuildPostRequestMessage("/audit", sessionId, eventsArray);
            // The non-generic overload is awaited with no result type, so nothing from the reply
            // reaches the caller; the token lets the caller cancel the send.
            await ExecuteHttpCallAsync(msg, cancellationToken).ConfigureAwait(false);
        }
    }
}
