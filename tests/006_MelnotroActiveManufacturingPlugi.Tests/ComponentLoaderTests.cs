/*
 * Loads the app logic assembly from the test's output folder into a component provider. It checks
 * that the component loader creates the logic component by id on first request and returns that
 * same instance afterwards. A component whose file the provider never loaded gives null.
 */
using System.IO;
using Melnotro.ActiveManufacturing.Components;
using Melnotro.Infrastructure.AppDomains;
using Melnotro.Infrastructure.Components;
using Melnotro.Infrastructure.Composition.Unity;
using Xunit;

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    public class ComponentLoaderTests
    {
        [Fact]
        public void The_app_logic_component_is_loaded_once_from_its_file_by_id()
        {
            var folder = Path.GetDirectoryName(typeof(ComponentLoaderTests).Assembly.Location);
            var provider = new ComponentProvider();
            provider.LoadFromFile(Path.Combine(folder, "Melnotro.ActiveManufacturing.App.Logic.dll"), new AssemblyResolverCache());
            using (var container = new UnityContainerAdapter())
            {
                var loader = new ComponentLoader(provider, container);
                var id = AmfAppLogicComponentReferences.AmfAppLogicComponent.Id;

                // GetComponent returns only what has already been loaded, so it is null before
                // GetOrLoadComponent runs.
                Assert.Null(loader.GetComponent<IAmfAppLogicComponent>(id));
                var component = loader.GetOrLoadComponent<IAmfAppLogicComponent>(id);

                Assert.IsType<AmfAppLogicComponent>(component);
                Assert.Same(component, loader.GetOrLoadComponent<IAmfAppLogicComponent>(id));
                Assert.Same(component, loader.GetComponent<IAmfAppLogicComponent>(id));
                Assert.Null(loader.GetOrLoadComponent<IAmfAppUIComponent>(AmfAppUIComponentReferences.AmfAppUIComponent.Id));
            }
        }
    }
}
