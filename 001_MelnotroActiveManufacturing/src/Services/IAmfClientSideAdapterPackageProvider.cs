using System;
using System.Reflection;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Services
{
    /// <summary>
    /// Gives the client-side adapter package assembly of a manufacturer, by manufacturer id.
    /// </summary>
    public interface IAmfClientSideAdapterPackageProvider : IServiceProvider<Assembly, Guid>
    {
    }
}
