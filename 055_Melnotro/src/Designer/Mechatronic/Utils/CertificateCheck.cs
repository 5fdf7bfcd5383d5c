using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Melnotro.Designer.Mechatronic.Utils
{
    /// <summary>
    /// Server certificate check for the REST clients (WebUtils.CreateRestClient): the process-wide
    /// ServicePointManager callback decides when one is set, as for WCF clients; otherwise a
    /// certificate passes only without policy errors.
    /// </summary>
    public static class CertificateCheck
    {
        public static bool Callback(HttpRequestMessage request, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return ServicePointManager.ServerCertificateValidationCallback?.Invoke(request, certificate, chain, sslPolicyErrors)
                ?? sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
