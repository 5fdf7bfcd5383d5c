// Stand-in for Melnotro.AFSSDK.ClientUtils/ProxyInfo/WebProxyMode of the public server SDK (not served):
// proxy choice for a service url. This machine's system proxy is used; no custom proxy is configured.
// (ClientUtils is partial: Wcf.cs holds its WCF endpoint helpers.)
using System;
using System.Net;
using System.ServiceModel.Description;

namespace Melnotro.AFSSDK
{
    public enum WebProxyMode
    {
        SystemProxy,
        NoProxy,
        UseCustom
    }

    /// <summary>
    /// Proxy to use for one url: the mode, and for a proxy in use its address and credentials.
    /// </summary>
    public class ProxyInfo
    {
        public WebProxyMode Mode { get; set; }
        public Uri Address { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
    }

    public static partial class ClientUtils
    {
        public static IWebProxy GetClientWebProxy(string url)
        {
            return GetClientWebProxy(new Uri(url));
        }

        public static IWebProxy GetClientWebProxy(Uri url)
        {
            return WebRequest.DefaultWebProxy;
        }

        /// <summary>
        /// The system proxy's address for the url (null when the url bypasses it); an override
        /// proxy is used instead of the system one when given.
        /// </summary>
        public static ProxyInfo GetProxyInfo(Uri url, IWebProxy proxyOverride = null)
        {
            var proxy = proxyOverride ?? WebRequest.DefaultWebProxy;
            Uri address = null;
            if (proxy != null && !proxy.IsBypassed(url))
            {
                var proxyUri = proxy.GetProxy(url);
                address = proxyUri == url ? null : proxyUri;
            }
            return new ProxyInfo { Mode = WebProxyMode.SystemProxy, Address = address };
        }

        public static void SetClientBaseCredentials(ClientCredentials credentials, string user, string password)
        {
            credentials.UserName.UserName = user;
            credentials.UserName.Password = password;
        }
    }
}
