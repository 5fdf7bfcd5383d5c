using System;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;

namespace Melnotro.Designer.Mechatronic.Composition
{
    /// <summary>
    /// IApplicationSpecificServiceFactory, which no part implemented (024, 027, 048 and 050 import it): of the composed
    /// services of a type, the one that supports the given host application. When none does, it throws, or, for an
    /// optional service, returns null.
    /// </summary>
    [Export(typeof(IApplicationSpecificServiceFactory))]
    public sealed class ApplicationSpecificServiceFactory : IApplicationSpecificServiceFactory
    {
        [Import] private IComponentCompositionService compositionService;

        public T GetService<T>(HostingApplicationType application, bool optional = false) where T : IApplicationSpecific
        {
            var service = compositionService.ResolveAll<T>().FirstOrDefault(s => s.SupportsApplication(application));
            if (service == null && !optional)
                throw new InvalidOperationException("No " + typeof(T).Name + " supports the host application " + application + ".");
            return service;
        }
    }
}
