/*
 * Supplies the client-side factory for XLibraries strong-type providers.
 */
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing.Services
{
    public interface IAmfClientSideStrongTypeFactoryProvider
    {
        IStrongTypeProviderFactory GetStrongTypeProviderFactory();
    }
}
