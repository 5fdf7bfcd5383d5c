/*
 * Builds a WCF basic HTTP binding for a service URL. The HTTPS variant is chosen for https
 * addresses, and the caller's timeouts and message size limit are applied.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.ComponentModel.Composition;
using System.Security.Authentication;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Services
{
    [Export(typeof(INetUtilService))]
    public class NetUtilService : INetUtilService
    {
        /// <summary>
        /// Timeouts are in seconds. The default message size limit is int.MaxValue.
        /// </summary>
        public HttpBindingBase NewBinding(string url, int sendTimeout = 30, int openTimeout = 30, int maxRecvMessageSize = 2147483647)
        {
            HttpBindingBase binding;
            if (url.ToLower().StartsWith("https:"))
            {
                var basicHttpsBinding = new BasicHttpsBinding();
                binding = basicHttpsBinding;
            }
            else
            {
                binding = new BasicHttpBinding();
            }

            // For example, sendTimeout 30 becomes a 30-second TimeSpan.
            binding.SendTimeout = TimeSpan.FromSeconds(sendTimeout);
            binding.OpenTimeout = TimeSpan.FromSeconds(openTimeout);
            binding.MaxReceivedMessageSize = maxRecvMessageSize;

            return binding;
        }

    }
}
