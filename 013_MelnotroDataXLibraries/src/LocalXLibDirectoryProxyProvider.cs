#region Usings

using System;
using System.Linq;
using System.Threading.Tasks;

using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Diagnostics;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Provider can create directory proxy from XLib local directory object
    /// </summary>
    public class LocalXLibDirectoryProxyProvider : IXLibDirectoryProxyProvider
    {
        /// <summary>
        /// Verify that provider can create proxy from given libraryDirectory
        /// </summary>
        /// <param name="libraryDirectoryReference">XLib local directory reference object</param>
        /// <returns>true if proxy can be created</returns>
        public bool CanCreateProxy(IXLibDirectoryReference libraryDirectoryReference)
        {
            // Only references that already are directory objects qualify; a bare reference with
            // just a URI is never accepted.
            return libraryDirectoryReference is IXLibDirectory;
        }

        /// <summary>
        /// Create XLib library directory proxy from XLib local directory object
        /// </summary>
        /// <param name="libraryDirectoryReference">XLib local directory object</param>
        /// <returns>XLib library directory proxy object</returns>
        public virtual Task<IXLibDirectory> CreateProxy(IXLibDirectoryReference libraryDirectoryReference)
        {
            // The reference itself is returned as the proxy, without any wrapping or copying.
            var directory = libraryDirectoryReference as IXLibDirectory;

            if (directory != null)
            {
                return Task.FromResult(directory);
            }

            // Reached only when CreateProxy is called without a successful CanCreateProxy check.
            throw new Exception($"Can not create library directory proxy from URI {libraryDirectoryReference.Uri}");
        }
    }
}
