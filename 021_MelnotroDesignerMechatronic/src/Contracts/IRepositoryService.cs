using System.Net;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Collaboration repository of design revisions and 3D models on the server.
    /// </summary>
    public interface IRepositoryService
    {
        /// <summary>
        /// Proxy to use for a download from the given url.
        /// </summary>
        IWebProxy GetWebProxy(string url);
    }
}
