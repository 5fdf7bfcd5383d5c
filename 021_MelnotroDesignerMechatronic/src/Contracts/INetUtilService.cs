/*
 * Declares one factory method that builds an HTTP binding for a URL.
 */
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public interface INetUtilService
    {
        /// <summary>
        /// The default maximum received message size, 2147483647, is int.MaxValue.
        /// </summary>
        HttpBindingBase NewBinding(string url, int sendTimeout = 30, int openTimeout = 30, int maxRecvMessageSize = 2147483647);
    }
}
