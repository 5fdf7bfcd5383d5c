/*
 * Contract for registering services into an application's container, given a caller-supplied
 * context object.
 */
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing
{
    public interface IAmfAppConfigurationProvider
    {
        void ConfigureAppContainer(IDIContainer container, object context);
    }
}
