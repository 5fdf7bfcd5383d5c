using System;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Services
{
    public static class NetUtil
    {
        /// <summary>Create an instance of a WCF binding.
        ///</summary>
        ///<param name="url">If https, creates an https binding, otherwise creates an http binding.</param>
        ///<param name="sendTimeout">Maximum time to send a message in seconds.</param>
        ///<param name="openTimeout">Maximum time to open a connection in seconds.</param>
        ///<param name="maxRecvMessageSize">Maximum message size in bytes.</param>
        public static HttpBindingBase NewBinding(string url, int sendTimeout = 30, int openTimeout = 30,
            int maxRecvMessageSize = 2147483647)
        {
            HttpBindingBase binding;
            if (url.ToLower().StartsWith("https:"))
            {
                binding = new BasicHttpsBinding();
            }
            else
            {
                binding = new BasicHttpBinding();
            }

            binding.SendTimeout = TimeSpan.FromSeconds(sendTimeout);
            binding.OpenTimeout = TimeSpan.FromSeconds(openTimeout);
            // The default 2147483647 is int.MaxValue, so by default replies are not limited by
            // size.
            binding.MaxReceivedMessageSize = maxRecvMessageSize;
            return binding;
        }
    }
}
