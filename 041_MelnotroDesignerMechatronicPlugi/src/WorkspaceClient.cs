/*
 * Finds the workspace service address through a portal and lists the signed-in user's workspaces
 * through a generated SOAP client. `GetDefaultServiceUrl` builds a SOAP envelope by hand, posts it
 * with `HttpWebRequest` and reads the `ServiceURL` element from the reply. The result is cached in
 * a static property shared by every instance. `WorkspaceClient` instances are then built on a
 * binding and address, usually derived from that URL. `GetUserWorkspaces` wraps each proxy record
 * in a `WorkspaceDefinition`.
 */
using Melnotro.Designer.Mechatronic.Plugin.Server.IWorkspacesService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using Melnotro.Sdk.DxpAppServer;
using UserCredentials = Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials;
using UserWorkspaceInfo = Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserWorkspaceInfo;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public class WorkspaceClient : WorkspaceHelperServiceSoapClient
    {
        /// <summary>
        /// Process-wide cache. Once it is non-empty, the portal is not asked again, even for a
        /// different portal URL or handle.
        /// </summary>
        internal static string DefaultServiceUrl { get; set; }

        /// <summary>
        /// Writes the whole envelope into the request stream before returning. The caller only has
        /// to fetch the response. The proxy is chosen per target URL, and a user agent is set only
        /// when an error-handling service is given.
        /// </summary>
        private static HttpWebRequest CreateWebRequest(string url, string action, XmlDocument soapEnvelopeXml, IErrorHandlingService errorHandlingService)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Headers.Add("SOAPAction", action);
            webRequest.ContentType = "text/xml;charset=\"utf-8\"";
            webRequest.Accept = "text/xml";
            webRequest.Method = "POST";
            webRequest.Proxy = ClientUtils.GetClientWebProxy(url, null);
            if (errorHandlingService != null)
                webRequest.UserAgent = errorHandlingService.UserAgent;

            using (Stream stream = webRequest.GetRequestStream())
            {
                soapEnvelopeXml.Save(stream);
            }
            return webRequest;
        }

        /// <summary>
        /// The handle goes through `SecurityElement.Escape`, so characters such as `&lt;` or
        /// `&amp;` cannot break the XML. The requested service name is always the workspaces entry.
        /// </summary>
        private static XmlDocument CreateSoapEnvelope(string handle)
        {
            XmlDocument soapEnvelop = new XmlDocument();
            soapEnvelop.LoadXml(@"<SOAP-ENV:Envelope 
                    xmlns:SOAP-ENV=""http://schemas.xmlsoap.org/soap/envelope/""
                    xmlns:xsi=""http://www.w3.org/1999/XMLSchema-instance""
                    xmlns:xsd=""http://www.w3.org/1999/XMLSchema"">
                    <SOAP-ENV:Header>
                        <APIVersion xmlns=""http://tempuri.org/"">2.0</APIVersion>
                    </SOAP-ENV:Header>
                    <SOAP-ENV:Body>
                        <GetPRT_GlobalServiceUrl xmlns=""http://tempuri.org/"">
                            <Handle>" + SecurityElement.Escape(handle) + @"</Handle>
                            <ServiceName>WorkspacesUrl</ServiceName>
                        </GetPRT_GlobalServiceUrl>
                    </SOAP-ENV:Body>
                </SOAP-ENV:Envelope>");
            return soapEnvelop;
        }

        /// <summary>
        /// Starts an asynchronous request but blocks on its wait handle, so the call is synchronous
        /// for the caller. HTTP error statuses surface as a `WebException` from `EndGetResponse`.
        /// </summary>
        private static string GetWSServiceURL(string portal_URL, string handle, IErrorHandlingService errorHandlingService)
        {
            HttpWebRequest webRequest = CreateWebRequest(portal_URL, "GetPRT_GlobalServiceUrl", CreateSoapEnvelope(handle), errorHandlingService);
            IAsyncResult asyncResult = webRequest.BeginGetResponse(null, null);
            asyncResult.AsyncWaitHandle.WaitOne();

            using (WebResponse webResponse = webRequest.EndGetResponse(asyncResult))
            {
                using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external entities or DTDs referenced by the response are
                    // not fetched.
                    doc.XmlResolver = null;
                    doc.LoadXml(rd.ReadToEnd());
                    XmlNodeList xmlNodeList = doc.GetElementsByTagName("ServiceURL");
                    // Exactly one `ServiceURL` element is required. Zero or several matches fall
                    // back to a fixed default address, which is then cached by
                    // `GetDefaultServiceUrl`.
                    if (xmlNodeList.Count == 1)
                        return xmlNodeList[0].InnerText;
                    else
                        return "https://workspaces.example/workspaceexternalservices/WorkspaceHelperService.asmx";
                }
            }
        }

        /// <summary>
        /// Asks the portal only while the cached value is null or empty. Later calls return the
        /// cached value without network access.
        /// </summary>
        internal static string GetDefaultServiceUrl(string portal_URL, string handle, IErrorHandlingService errorHandlingService)
        {
            if (string.IsNullOrEmpty(DefaultServiceUrl))
            {
                DefaultServiceUrl = GetWSServiceURL(portal_URL, handle, errorHandlingService);
            }
            return DefaultServiceUrl;
        }

        public WorkspaceClient(Binding binding, EndpointAddress endpointAddress)
            : base(binding, endpointAddress)
        {
            // Both constructors apply the shared client behaviours to the endpoint before any call
            // is made.
            ClientUtils.SetDefaultBehaviours(Endpoint);
        }

        /// <summary>
        /// The binding type is derived from the URL through `WcfUtils`, so callers only supply an
        /// address.
        /// </summary>
        public WorkspaceClient(bool dummy, string serviceUrl)
            : base(WcfUtils.CreateBindingByUrl(serviceUrl), new EndpointAddress(serviceUrl))
        {
            ClientUtils.SetDefaultBehaviours(Endpoint);
        }

        /// <summary>
        /// A null or empty session ID returns an empty list without calling the service. Otherwise
        /// the session ID is sent as the password with an empty user ID.
        /// </summary>
        public List<IWorkspaceDefinition> GetUserWorkspaces(string sessionID)
        {
            List<IWorkspaceDefinition> retVal = new List<IWorkspaceDefinition>();
            if (!string.IsNullOrEmpty(sessionID))
            {
                UserCredentials userCredentials = new UserCredentials
                {
                    userid = string.Empty,
                    password = sessionID
                };

                UserWorkspaceInfo[] userWorkspaces = GetUserWorkspaces(userCredentials);
                foreach (UserWorkspaceInfo userWorkspaceInfo in userWorkspaces)
                {
                    retVal.Add(new WorkspaceDefinition(userWorkspaceInfo));
                }
            }
            return retVal;
        }
    }

    /// <summary>
    /// Plain settable copy of a workspace record. It implements `IWorkspaceDefinition` so callers
    /// do not depend on the proxy type.
    /// </summary>
    public class WorkspaceDefinition : IWorkspaceDefinition
    {
        public int WorkspaceID { get; set; }

        public int OwnerID { get; set; }

        public string Name { get; set; }

        public DateTime? Created { get; set; }

        public int? Status { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public int? MaxUserCount { get; set; }

        public int? CurrentUser { get; set; }

        public int? WorkspaceType { get; set; }

        public string WorkspaceTypeName { get; set; }

        public string HostingURL { get; set; }

        public string LicenseID { get; set; }

        public string ZouraID { get; set; }

        public string SpaceSubscriptionGUID { get; set; }

        public string Description { get; set; }

        public string DisplayHostingURL { get; set; }

        public int? LocationID { get; set; }

        public string Creator { get; set; }

        public string LocationName { get; set; }

        public bool? IsAdministrator { get; set; }

        public bool? IsDefault { get; set; }

        public string StatusName { get; set; }

        public string SessionID { get; set; }

        public bool? IsSecure { get; set; }

        public WorkspaceDefinition()
        {
        }

        /// <summary>
        /// Copies every proxy field one-to-one. `SessionID` is not set here and stays null unless
        /// assigned later.
        /// </summary>
        public WorkspaceDefinition(UserWorkspaceInfo userWorkspaceInfo)
        {
            WorkspaceID = userWorkspaceInfo.workspaceid;
            OwnerID = userWorkspaceInfo.ownerid;
            Name = userWorkspaceInfo.name;
            Created = userWorkspaceInfo.createdate;
            Status = userWorkspaceInfo.status;
            StartDate = userWorkspaceInfo.startdate;
            ExpirationDate = userWorkspaceInfo.expirationdate;
            MaxUserCount = userWorkspaceInfo.maxuser;
            CurrentUser = userWorkspaceInfo.currentusercount;
            WorkspaceType = userWorkspaceInfo.type;
            WorkspaceTypeName = userWorkspaceInfo.typename;
            HostingURL = userWorkspaceInfo.hostingurl;
            LicenseID = userWorkspaceInfo.licenseid;
            ZouraID = userWorkspaceInfo.zouraid;
            SpaceSubscriptionGUID = userWorkspaceInfo.spacesubscriptionguid;
            Description = userWorkspaceInfo.description;
            DisplayHostingURL = userWorkspaceInfo.displayhostingurl;
            LocationID = userWorkspaceInfo.locationid;
            Creator = userWorkspaceInfo.creator;
            LocationName = userWorkspaceInfo.locationname;
            IsAdministrator = userWorkspaceInfo.isadministrator;
            IsDefault = userWorkspaceInfo.isdefault;
            StatusName = userWorkspaceInfo.statusname;
            IsSecure = userWorkspaceInfo.issecure;
        }
    }
}
