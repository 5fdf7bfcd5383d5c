/*
 * Applies proxy settings from ClientUtils.GetProxyInfo for a service URL to an HTTP WCF binding
 * and, where needed, to a client. SetupClientProxy first adjusts the binding through
 * SetupBindingProxy. Only when the mode is UseCustom does it also copy the proxy user and password
 * onto the client's credentials, which it finds through reflection.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using Melnotro.AFSSDK;

namespace Melnotro.Designer.Mechatronic.Core.Utils
{
    public static class ProxyUtils
    {
        public static ProxyInfo SetupClientProxy(ICommunicationObject client, HttpBindingBase binding,Uri serviceURL)
        {
            ProxyInfo std = ProxyUtils.SetupBindingProxy(binding, serviceURL);
            if (std.Mode == WebProxyMode.UseCustom)
            {
                // ICommunicationObject has no ClientCredentials member, so it is looked up on the
                // runtime type. If no such public instance property exists, the credential step is
                // skipped.
                ClientCredentials clientCredentials = ProxyUtils.GetClientCredentials(client);
                if (clientCredentials != null)
                {
                    ClientUtils.SetClientBaseCredentials(clientCredentials, std.User, std.Password);
                }
            }
            return std;
        }
        
        private static ProxyInfo SetupBindingProxy(HttpBindingBase binding, Uri serviceUrl)
        {
            ProxyInfo std = ClientUtils.GetProxyInfo(serviceUrl);
            if (std.Mode == WebProxyMode.UseCustom)
            {   
                // The default system proxy is turned off so that the ProxyAddress set below is the
                // one used.
                binding.UseDefaultWebProxy = false;

                binding.ProxyAddress = std.Address;

                BasicHttpBinding basicHttpBinding1 = binding as BasicHttpBinding;

                // Only BasicHttpBinding and BasicHttpsBinding get credential types here: no client
                // authentication, and Basic authentication to the proxy. Other HttpBindingBase
                // subclasses only get the address.
                if (basicHttpBinding1 != null)
                {
                    basicHttpBinding1.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    basicHttpBinding1.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.Basic;
                }
                else if (binding is BasicHttpsBinding basicHttpsBinding1) {
                    basicHttpsBinding1.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    basicHttpsBinding1.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.Basic;
                }
            }
            else
            {
                // Any mode other than UseCustom falls back to the system default proxy.
                binding.UseDefaultWebProxy = true;
            }
            return std;
        }

        private static ClientCredentials GetClientCredentials(ICommunicationObject client)
        {
            PropertyInfo property = client.GetType().GetProperty("ClientCredentials", BindingFlags.Instance | BindingFlags.Public);
            if (property != null)
            {
                // The `as` cast yields null when the property holds a value of another type.
                return property.GetValue(client) as ClientCredentials;
            }
            return null;
        }
    }
}
