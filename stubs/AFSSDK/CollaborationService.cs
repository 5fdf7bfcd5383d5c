// Plain stand-in for the collaboration service part of the server SDK (Melnotro.Sdk.DxpAppServer
// .CollaborationServiceProxy): the collaboration records and the SOAP client that 048's CollaborationDataSource
// uses when the server has no REST collaboration API. No registry serves the SDK; the client answers no request.
using System;
using System.Security.Authentication;
using System.Threading.Tasks;

namespace Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy
{
    /// <summary>A design domain (ECAD, MCAD, ...) taking part in collaborations.</summary>
    public class Domain
    {
        public string Guid { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A collaboration of a project between two domains.</summary>
    public class Collaboration
    {
        public string Guid { get; set; }
        public string ProjectGuid { get; set; }
        public Domain Domain { get; set; }
        public Domain DomainPartner { get; set; }
    }

    /// <summary>A message of a project's collaboration history.</summary>
    public class Message
    {
        public string Guid { get; set; }
        public string ProjectGuid { get; set; }
        public string DomainGuid { get; set; }
        public string AuthorGuid { get; set; }
        public string Text { get; set; }
        public DateTime CreatedAt { get; set; }
    }

    /// <summary>One page of a project's messages.</summary>
    public class PackageMessage
    {
        public string ProjectGuid { get; set; }
        public Message[] Messages { get; set; }
    }

    /// <summary>Query for a page of a project's messages.</summary>
    public class MessageRequest
    {
        public string ProjectGuid { get; set; }
        public string DomainGuid { get; set; }
        public string[] FilterDominGuids { get; set; }
        public int Count { get; set; }
        public int Offset { get; set; }
        public DateTime? FromDateTime { get; set; }
    }

    /// <summary>A notification channel of a project.</summary>
    public class NotificationChannel
    {
        public string Guid { get; set; }
        public string ProjectGuid { get; set; }
        public string Name { get; set; }
    }
}

namespace Melnotro.Sdk.DxpAppServer
{
    using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;

    /// <summary>Collaboration service client stand-in: the service accepts no request.</summary>
    public class CollaborationClient : IDisposable
    {
        public CollaborationClient(string serviceUrl)
        {
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }

        public Collaboration[] GetCollaborations(string sessionId, string projectGuid) => Refuse<Collaboration[]>("read collaborations");

        public Domain[] GetDomains(string sessionId) => Refuse<Domain[]>("read domains");

        public Task<PackageMessage> GetPackageMessagesAsync(string sessionId, MessageRequest request) => Refuse<Task<PackageMessage>>("read messages");

        public NotificationChannel[] GetNotificationChannelsByProjectGuid(string sessionId, string projectGuid) =>
            Refuse<NotificationChannel[]>("read notification channels");

        public void Dispose()
        {
        }

        private T Refuse<T>(string what) =>
            throw new AuthenticationException($"The collaboration service at {ServiceUrl} did not accept the request to {what}.");
    }
}
