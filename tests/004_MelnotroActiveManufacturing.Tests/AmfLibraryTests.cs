/*
 * Writes a small manufacturing library into a fresh temporary directory. It then checks that the
 * AMF library provider, wired through a Unity container, opens that library. The provider must
 * expose the library's one template and one fab profile as strong types and return the same
 * library object on a second call. Each test instance creates its own directory and deletes it,
 * with everything in it, on Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Composition.Unity;
using Xunit;

namespace Melnotro.ActiveManufacturing.Libraries.Tests
{
    public class AmfLibraryTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "amf-libs-" + Guid.NewGuid().ToString("N"));

        public AmfLibraryTests() => Directory.CreateDirectory(directory);

        public void Dispose() => Directory.Delete(directory, true);

        /// <summary>The manufacturing library file in the directory, under its library id.</summary>
        private async Task<(Guid template, Guid profile)> WriteManufacturingLibrary()
        {
            // Returns the ids of the two entities. Types are written before entities so that each
            // entity's TypeId names a defined type, and Complete commits both batches.
            Guid template = Guid.NewGuid(), profile = Guid.NewGuid();
            var reference = new XLibraryReference
            {
                Id = XLibConstants.MelnotroManufacturingLibraryId,
                Name = "Manufacturing",
                Uri = new Uri(Path.Combine(directory, XLibConstants.MelnotroManufacturingLibraryId.ToString()))
            };
            // The created library is used both as IDisposable and as IXLibrary, so the outer using
            // closes it after the unit of work.
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Types.CreateMany(new[]
                {
                    new TypeDto { Id = AmfTemplate.EntityTypeId, TypeName = "AmfTemplate", Properties = new PropertyDto[0] },
                    new TypeDto { Id = AmfFabProfile.EntityTypeId, TypeName = "AmfFabProfile", Properties = new PropertyDto[0] }
                });
                await unitOfWork.Entities.CreateMany(new[]
                {
                    new EntityDto { Id = template, TypeId = AmfTemplate.EntityTypeId, Properties = new PropertyValueDto[0] },
                    new EntityDto { Id = profile, TypeId = AmfFabProfile.EntityTypeId, Properties = new PropertyValueDto[0] }
                });
                await unitOfWork.Complete();
            }
            return (template, profile);
        }

        [Fact]
        public async Task The_library_provider_opens_the_manufacturing_library_of_the_directory_once_and_gives_its_templates_and_profiles()
        {
            var (template, profile) = await WriteManufacturingLibrary();
            using (var container = new UnityContainerAdapter())
            {
                var options = new AmfLibrariesOptions { XLibDirectoryReference = new XLibraryDirectoryReference { Name = "Libraries", Uri = new Uri(directory) } };
                // The container registers itself with External lifetime, so it does not own
                // itself, and the local proxy provider is registered under the name "local".
                container.Configure(config => config
                    .RegisterInstance(typeof(IDIContainer), null, container, LifetimePolicy.External)
                    .RegisterType(typeof(IXLibraryProxyFactory), typeof(DefaultLibraryProxyFactory), null, LifetimePolicy.Singleton)
                    .RegisterType(typeof(IXLibraryProxyProvider), typeof(LocalXLibraryProxyProvider), "local", LifetimePolicy.Singleton));
                // As the plug-in wires it: options, library factory, caching provider, library provider.
                var provider = new MelnotroAmfLibraryProvider(
                    new DefaultServiceProvider<IAmfLibrary, Guid, IStrongTypeProviderFactory>(new AmfLibraryFactory(container, options)));

                var library = await provider.Get();

                // Only the template's id appears among templates and only the profile's id among
                // fab profiles, so each list is filtered by entity type; GetEntity gives the
                // strong AmfTemplate class.
                Assert.Equal(new[] { template }, library.GetTemplates().Select(x => x.Id));
                Assert.IsType<AmfTemplate>(library.GetEntity(template));
                Assert.Equal(new[] { profile }, library.GetFabProfiles().Select(x => x.Id));
                // A second Get returns the very same object, so the library is opened once and
                // then reused.
                Assert.Same(library, await provider.Get());
            }
        }
    }
}
