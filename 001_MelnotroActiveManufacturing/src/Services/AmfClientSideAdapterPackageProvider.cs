/*
 * Exposes the default service provider, typed over Assembly and Guid, as the client-side adapter
 * package provider, passing the factory to the base unchanged.
 */
using System;
using System.Reflection;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Services
{
    public class AmfClientSideAdapterPackageProvider : DefaultServiceProvider<Assembly, Guid>, IAmfClientSideAdapterPackageProvider
    {
        public AmfClientSideAdapterPackageProvider(IServiceFactory<Assembly, Guid> serviceFactory) : base(serviceFactory) { }
    }
}
