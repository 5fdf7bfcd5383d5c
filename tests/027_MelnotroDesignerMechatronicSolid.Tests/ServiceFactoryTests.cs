/*
 * Composes the SOLIDWORKS settings service with the core's service factory and composition
 * service, which are loaded by name from the core assembly. It then checks what the factory gives
 * when asked for settings: that service under the SOLIDWORKS host, and under another host either
 * null when optional or an InvalidOperationException when not.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Tests
{
    /// <summary>
    /// The add-in's services are found by host application through the core's IApplicationSpecificServiceFactory:
    /// the SOLIDWORKS settings service for SOLIDWORKS, none for another host.
    /// </summary>
    public class ServiceFactoryTests
    {
        [Fact]
        public void Settings_service_is_found_for_its_host_only()
        {
            var core = System.Reflection.Assembly.Load("Melnotro.Designer.Mechatronic.Core");
            var container = new CompositionContainer(new TypeCatalog(typeof(SwSettingsService),
                core.GetType("Melnotro.Designer.Mechatronic.Composition.ApplicationSpecificServiceFactory"),
                core.GetType("Melnotro.Designer.Mechatronic.Composition.ComponentCompositionService")));
            // The container is added as an export of itself, so any part importing
            // CompositionContainer receives this one.
            container.ComposeExportedValue(container);
            var factory = container.GetExportedValue<IApplicationSpecificServiceFactory>();

            Assert.IsType<SwSettingsService>(factory.GetService<ISettingsService>(HostingApplicationType.Solidworks));
            Assert.Null(factory.GetService<ISettingsService>(HostingApplicationType.InventorAddIn, optional: true));
            Assert.Throws<InvalidOperationException>(() => factory.GetService<ISettingsService>(HostingApplicationType.InventorAddIn));
        }
    }
}
