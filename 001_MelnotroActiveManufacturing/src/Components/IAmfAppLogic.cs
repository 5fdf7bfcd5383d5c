/*
 * Declares the entry point that builds an Active Manufacturing application from source info and a
 * synchronization context.
 */
using System.Threading;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Components
{
    /// <summary>
    /// Represents Active Manufacturing application logic entry point.
    /// </summary>
    public interface IAmfAppLogic
    {
        /// <summary>
        /// The overloads differ only in the parent DI container, and the context defaults to null.
        /// </summary>
        IAmfApplication CreateApplication(IAmfSourceInfo sourceInfo,
            SynchronizationContext synchronizationContext, object context = null);

        IAmfApplication CreateApplication(IAmfSourceInfo sourceInfo, IDIContainer parentContainer,
            SynchronizationContext synchronizationContext, object context = null);
    }
}
