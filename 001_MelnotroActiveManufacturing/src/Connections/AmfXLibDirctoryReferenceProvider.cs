/*
 * Turns connection details into a read-only XLibraries directory reference that points at the
 * connection's XLIB service address and has a fixed display name. The reference is built
 * synchronously and wrapped in an already completed task.
 */
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.ActiveManufacturing.Connections;
using Melnotro.Data.XLibraries;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Connections
{
    public class AmfXLibDirctoryReferenceProvider : IServiceProvider<IXLibDirectoryReference, IAmfConnectionInfo>
    {
        public Task<IXLibDirectoryReference> Get(IAmfConnectionInfo connectionInfo)
        {
            return Task.FromResult((IXLibDirectoryReference)new XLibraryDirectoryReference
            {
                Name = "Default XLibraries Directory",
                Uri = connectionInfo.XLibServiceUrl,
                IsReadOnly = true
            });
        }
    }
}
