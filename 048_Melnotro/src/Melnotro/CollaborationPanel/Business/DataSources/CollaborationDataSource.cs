/*
 * Reads collaboration data for the panel: collaborations, domains, package messages and
 * notification channels. Each query first resolves connection data and asks IsCapabilitySupported
 * whether the REST API is available. If it is, the query sends an HTTP request to a versioned
 * endpoint with a client carrying the session id and deserializes the JSON; otherwise it calls the
 * CollaborationClient proxy. Network calls block on Result, and the message and channel queries
 * run that work inside Task.Run. Domains are held in a static Lazy cache keyed by service URL and
 * session id, and collaborations and proxy-fetched domains are narrowed to the domainsFilter set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.CollaborationPanel.Common;
using Melnotro.CollaborationPanel.Common.Model;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;

namespace Melnotro.CollaborationPanel.Business.DataSources
{
    [Export(typeof(ICollaborationDataSource))]
    public class CollaborationDataSource : ICollaborationDataSource
    {
        /// <summary>
        /// A collaboration is kept only when both its domain and its partner domain appear here.
        /// Domains fetched through the proxy are filtered by the same set, but REST-fetched ones
        /// are not.
        /// </summary>
        private static readonly string[] domainsFilter =
        {
            "7D7C039B-205B-4271-8FF5-312D955E0514",
            "5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2",
            "2CE7B757-2BCF-4382-A2A0-FA8BFE982214"
        };

        /// <summary>
        /// Static, so all instances share one cache. PublicationOnly lets concurrent first reads
        /// each call the server and publishes the first result; it does not cache exceptions, so a
        /// failed fetch is retried on the next read.
        /// </summary>
        private static Lazy<Domain[]> domainCache; 
        /// <summary>
        /// Identifies the connection that the cached domains belong to. It starts null, which never
        /// equals a built key, so the first GetDomains call always creates a fresh Lazy.
        /// </summary>
        private static string domainCacheKey;
        private readonly Melnotro.CollaborationPanel.Common.IServerConnectionService serverConnection;
        private readonly IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Two different IServerConnectionService contracts are injected: the panel one supplies
        /// ServerConnectionInfo, and the designer one supplies Connection and capability checks.
        /// </summary>
        private readonly Melnotro.Designer.Mechatronic.Contracts.IServerConnectionService serverConnectionService;

        [ImportingConstructor]
        public CollaborationDataSource(Melnotro.CollaborationPanel.Common.IServerConnectionService serverConnection,
            IErrorHandlingService errorHandlingService,
            Melnotro.Designer.Mechatronic.Contracts.IServerConnectionService serverConnectionService)
        {
            this.serverConnection = serverConnection;
            this.errorHandlingService = errorHandlingService;
            this.serverConnectionService = serverConnectionService;
            // Each new instance replaces the shared cache but leaves domainCacheKey unchanged, so
            // the next GetDomains call with the same key fetches again through this new Lazy.
            domainCache = new Lazy<Domain[]>(GetDomainsFromServer, LazyThreadSafetyMode.PublicationOnly);
        }

        /// <summary>
        /// Prefers the designer connection. When that is null and the panel has a service URL, it
        /// builds connection data from that URL and the panel session id; when the URL is also
        /// empty, it returns null.
        /// </summary>
        private ServerConnectionData GetRestConnectionData()
        {
            var connectionData = serverConnectionService.Connection;
            if (connectionData == null && !string.IsNullOrEmpty(serverConnection.ServerConnectionInfo.CollaborationServiceUrl))
            {
                connectionData = new ServerConnectionData { McadCollaborationServiceUrl = serverConnection.ServerConnectionInfo.CollaborationServiceUrl, VaultSessionID = serverConnection.ServerConnectionInfo.SessionId };
            }

            return connectionData;
        }
        
        /// <summary>
        /// Returns an empty array with projectnotavailable false when the GUID is blank or no
        /// service URL is known. It returns an empty array with the flag true when the request
        /// fails or is refused, null when the server yields no list, and otherwise the filtered
        /// collaborations.
        /// </summary>
        public Collaboration[] GetCollaborations(string projectGuid, out bool projectnotavailable)
        {
            projectnotavailable = false;
            if (string.IsNullOrWhiteSpace(projectGuid) || serverConnection.ServerConnectionInfo == null || string.IsNullOrWhiteSpace(serverConnection.ServerConnectionInfo.CollaborationServiceUrl))
            {
                return new Collaboration[0];
            }

            var connectionData = GetRestConnectionData();
            IEnumerable<Collaboration> collaborations = null;

            if (serverConnectionService.IsCapabilitySupported(connectionData, CollaborationCapabilities.RestAPI))
            {
                var url = connectionData
                    .BuildCollaborationApiCall($"/api/v1.0/Collaboration/collaborations/{projectGuid}");
                using (var httpClient = WebUtils.CreateRestClient(url, serverConnection.ServerConnectionInfo.SessionId, errorHandlingService))
                {
                    // Result blocks the calling thread. Transport failures in this branch are not
                    // caught and surface as AggregateException, unlike in the proxy branch below.
                    var response = httpClient.GetAsync(url);
                    // Only status 200 counts as success; any other status, for example 404, marks
                    // the project as not available.
                    if (response.Result.StatusCode == HttpStatusCode.OK)
                    {
                        collaborations =
                            StringUtilities.DeserializeJson<List<Collaboration>>(response.Result.Content
                                .ReadAsStringAsync().Result);
                    }
                    else
                    {
                        projectnotavailable = true;
                        errorHandlingService.Logger.Error($"Cannot obtain collaborations for {projectGuid} due to {response.Result.StatusCode}");
                        return new Collaboration[0];
                    }
                }
            }
            else
            {
                using (var client = new CollaborationClient(serverConnection.ServerConnectionInfo.CollaborationServiceUrl))
                {
                    try
                    {
                        collaborations = client.GetCollaborations(serverConnection.ServerConnectionInfo.SessionId,
                            projectGuid);
                    }
                    catch (Exception ex)
                    {
                        projectnotavailable = true;
                        errorHandlingService.Logger.Error(ex, $"Cannot obtain collaborations for project:{projectGuid}");
                        return new Collaboration[0];
                    }
                }
            }

            if (collaborations == null)
            {
                return null;
            }

            // Example: a collaboration whose Domain GUID is in domainsFilter but whose
            // DomainPartner GUID is not gets dropped. The comparison uses ordinal, case-sensitive
            // string equality.
            var result = collaborations.Where(c =>
                domainsFilter.Contains(c.Domain.Guid) && domainsFilter.Contains(c.DomainPartner.Guid)).ToArray();

            return result;
        }

        /// <summary>
        /// Matches against the cached domains with ordinal, case-sensitive equality, so a
        /// lower-case GUID will not match an upper-case one. Returns null when no domains are
        /// available or none match.
        /// </summary>
        public Domain GetDomainByGuid(string guid)
        {
            var domains = GetDomains();
            if (domains == null)
            {
                return null;
            }

            return domains.FirstOrDefault(d => d.Guid == guid);
        }

        public Domain[] GetDomains()
        {
            var info = serverConnection.ServerConnectionInfo;
            // The null-conditionals keep the key non-null: with no connection info it is "|", and
            // with URL u and session s it is "u|s".
            var key = info?.CollaborationServiceUrl + "|" + info?.SessionId;
            // Works on a local copy so that the test and the returned value use the same Lazy,
            // even if another call swaps the static field in between.
            var cache = domainCache;
            // Rebuilds when the connection changed, or when a finished fetch produced null or an
            // empty array, because !(Value?.Length > 0) is true in both cases. An empty or failed
            // load is therefore retried instead of kept.
            if (key != domainCacheKey || (cache.IsValueCreated && !(cache.Value?.Length > 0)))
            {
                cache = new Lazy<Domain[]>(GetDomainsFromServer, LazyThreadSafetyMode.PublicationOnly);
                domainCache = cache;
                domainCacheKey = key;
            }

            // Reading Value runs GetDomainsFromServer on first access, and its exceptions
            // propagate to the caller.
            return cache.Value;
        }

        public Task<PackageMessage> GetMessagesByProjectAsync(MessageFilter filter)
        {
            return Task.Run(() =>
            {
                // A missing project GUID logs an error and returns an empty package without
                // calling the server.
                if (string.IsNullOrEmpty(filter.ProjectGuid))
                {
                    errorHandlingService.Logger.Error("ProjectId is not provided, cannot get messages");
                    return new PackageMessage
                    {
                        Messages = new Message[0],
                        ProjectGuid = filter.ProjectGuid
                    };
                }

                var connectionData = GetRestConnectionData();
                var req = new MessageRequest
                {
                    ProjectGuid = filter.ProjectGuid,
                    DomainGuid = filter.CurrentDomainGuid,
                    FilterDominGuids = filter.FilterByDomain,
                    Count = filter.Count,
                    Offset = filter.Offset,
                    FromDateTime = filter.FromDateTime
                };
                if (serverConnectionService.IsCapabilitySupported(connectionData, CollaborationCapabilities.RestAPI))
                {
                    var url = connectionData.BuildCollaborationApiCall("/api/v1.0/Collaboration/packageMessages");
                    using (var httpClient = WebUtils.CreateRestClient(url, serverConnection.ServerConnectionInfo.SessionId, errorHandlingService))
                    {
                        var content = new StringContent(StringUtilities.SerializeJson(req));
                        // Replaces StringContent's default text/plain type so the body is sent as
                        // application/json.
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                        var response = httpClient.PostAsync(url, content);
                        if (response.Result.StatusCode == HttpStatusCode.OK)
                        {
                            return StringUtilities.DeserializeJson<PackageMessage>(response.Result.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            errorHandlingService.Logger.Error($"Cannot get message by project {filter.ProjectGuid} due to {response.Result.StatusCode}");
                            return new PackageMessage
                            {
                                Messages = new Message[0],
                                ProjectGuid = filter.ProjectGuid
                            };
                        }
                    }
                }
                else
                {
                    using (var client = new CollaborationClient(serverConnection.ServerConnectionInfo.CollaborationServiceUrl))
                    {
                        // Blocks on the proxy's async call inside Task.Run, so a failure faults
                        // the returned task with an AggregateException.
                        return client.GetPackageMessagesAsync(serverConnection.ServerConnectionInfo.SessionId, req).Result;
                    }
                }
            });
        }

        /// <summary>
        /// Returns a completed task holding null when no connection info exists, an empty array
        /// when the REST call is refused, and otherwise the channels from REST or the proxy.
        /// projectGuid is passed on without validation.
        /// </summary>
        public Task<NotificationChannel[]> GetNotificationChannelByProjectGuid(string projectGuid)
        {
            if (serverConnection.ServerConnectionInfo == null)
            {
                return Task.FromResult<NotificationChannel[]>(null);
            }

            return Task.Run(() =>
            {
                var connectionData = GetRestConnectionData();
                if (serverConnectionService.IsCapabilitySupported(connectionData, CollaborationCapabilities.RestAPI))
                {
                    var url = connectionData.BuildCollaborationApiCall($"/api/v1.0/Collaboration/notification/{projectGuid}");
                    using (var httpClient = WebUtils.CreateRestClient(url, serverConnection.ServerConnectionInfo.SessionId, errorHandlingService))
                    {
                        var response = httpClient.GetAsync(url);
                        if (response.Result.StatusCode == HttpStatusCode.OK)
                        {
                            return StringUtilities.DeserializeJson<NotificationChannel[]>(response.Result.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            errorHandlingService.Logger.Error($"Cannot obtain notification chanels for {projectGuid} due to {response.Result.StatusCode}");
                            return new NotificationChannel[0];
                        }
                    }
                }
                else
                {
                    using (var client = new CollaborationClient(serverConnection.ServerConnectionInfo.CollaborationServiceUrl))
                    {
                        return client.GetNotificationChannelsByProjectGuid(serverConnection.ServerConnectionInfo.SessionId, projectGuid);
                    }
                }
            });
        }
        
        /// <summary>
        /// Serves as the value factory for the domain cache. A non-OK REST reply yields an empty
        /// array, which GetDomains treats as a reason to fetch again. REST results come back
        /// unfiltered, while proxy results are narrowed to domainsFilter and a null proxy result
        /// stays null.
        /// </summary>
        private Domain[] GetDomainsFromServer()
        {
            var connectionData = GetRestConnectionData();
            if (serverConnectionService.IsCapabilitySupported(connectionData, CollaborationCapabilities.RestAPI))
            {
                var url = connectionData.BuildCollaborationApiCall("/api/v1.0/Collaboration/domains");
                using (var httpClient = WebUtils.CreateRestClient(url, serverConnection.ServerConnectionInfo.SessionId, errorHandlingService))
                {
                    var response = httpClient.GetAsync(url);
                    if (response.Result.StatusCode == HttpStatusCode.OK)
                    {
                        return StringUtilities.DeserializeJson<Domain[]>(response.Result.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        errorHandlingService.Logger.Error($"Cannot obtain domains due to {response.Result.StatusCode}");
                        return new Domain[0];
                    }
                }
            }
            else
            {
                using (var client = new CollaborationClient(serverConnection.ServerConnectionInfo.CollaborationServiceUrl))
                {
                    var domains = client.GetDomains(serverConnection.ServerConnectionInfo.SessionId);
                    return domains?.Where(d => domainsFilter.Contains(d.Guid)).ToArray();
                }
            }
        }
    }
}
