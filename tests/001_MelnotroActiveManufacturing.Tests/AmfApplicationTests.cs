/*
 * Runs the manufacturing application end to end against local libraries written to a per-test
 * temporary directory. An in-memory Host stands in for the manufacturer list, the connection, the
 * quote service and the adapter-package factory. NewHost and NewContainer wire the Host into a
 * container. Each test then creates the application through
 * AmfAppLogicComponent.CreateApplication, calls SetManufacturer and reads its data through Read.
 * Other tests cover host configuration of the application's container, the state with no
 * manufacturer, component scanning, and two adapter-package calls running at once against one
 * storage folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Melnotro.ActiveManufacturing.Components;
using Melnotro.ActiveManufacturing.Connections;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.DesignData;
using Melnotro.ActiveManufacturing.Manufacturers;
using Melnotro.ActiveManufacturing.Services;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Composition.Unity;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Threading;
using Xunit;

namespace Melnotro.ActiveManufacturing.Tests
{
    public class AmfApplicationTests : IDisposable
    {
        /// <summary>
        /// Static, so every test in a run writes its manufacturer library under this one id. The
        /// library still lands in that test's own directory, and NewHost names this id as the
        /// manufacturer's LibraryId.
        /// </summary>
        private static readonly Guid LibraryId = Guid.NewGuid();
        /// <summary>
        /// Unique per instance through a GUID in "N" format, which is 32 hex digits with no
        /// hyphens.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "amf-app-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Entity ids written into the manufacturer library or the default options, and compared
        /// again in the assertions.
        /// </summary>
        private readonly Guid template = Guid.NewGuid(), profile = Guid.NewGuid(), options = Guid.NewGuid();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with an empty directory
        /// of its own.
        /// </summary>
        public AmfApplicationTests() => Directory.CreateDirectory(directory);

        /// <summary>
        /// The recursive delete removes the libraries and exports the test wrote.
        /// </summary>
        public void Dispose() => Directory.Delete(directory, true);

        /// <summary>
        /// One object plays all four services, so anything the application sends, such as quote
        /// requests, can be inspected afterwards on the same instance.
        /// </summary>
        private class Host : IAmfManufacturerListProvider, IAmfConnectionProvider, IAmfQuoteService, IServiceFactory<Assembly, Guid>
        {
            /// <summary>
            /// Left null by new Host(); Get then yields an empty list, which the no-manufacturer
            /// test relies on.
            /// </summary>
            public AmfManufacturerInfoDto Manufacturer;
            public AmfConnectionInfo Connection;
            /// <summary>
            /// RequestQuote appends every request, so the count tells how many times the
            /// application quoted.
            /// </summary>
            public List<AmfQuoteRequestDto> QuoteRequests = new List<AmfQuoteRequestDto>();
            /// <summary>
            /// Handed back as the only default option set; with new Host() it stays null and the
            /// array holds a null entry.
            /// </summary>
            public EntityDto DefaultOptions;

            public Task<IEnumerable<AmfManufacturerInfoDto>> Get() => Task.FromResult(Manufacturer == null ? Enumerable.Empty<AmfManufacturerInfoDto>() : new[] { Manufacturer });
            public event EventHandler ManufacturerListChanged;
            public IAmfConnectionInfo ConnectionInfo => Connection;
            public Task<bool> ValidateConnection() => Task.FromResult(true);
            public event EventHandler ConnectionChanged;
            public bool IsConnected => true;
            public bool RequoteOnStart => true;
            /// <summary>
            /// Ignores the request and always answers with DefaultOptions.
            /// </summary>
            public Task<AmfDefaultOptionsResponseDto> RequestDefaultPcbFabOptionSet(AmfDefaultOptionsRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfDefaultOptionsResponseDto { DefaultPcbFabOptions = new[] { DefaultOptions } });
            /// <summary>
            /// Always reports no invalid entities, so every option set validates.
            /// </summary>
            public Task<AmfValidateOptionsResponseDto> ValidatePcbFabOptionSet(AmfValidateOptionsRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfValidateOptionsResponseDto { InvalidEntities = new List<AmfEntityValidationResultDto>() });
            /// <summary>
            /// Records the request and answers with a valid 120 USD quote that echoes the options
            /// it was sent.
            /// </summary>
            public Task<AmfOrderDto> RequestQuote(AmfQuoteRequestDto request, CancellationToken cancellationToken = default)
            {
                QuoteRequests.Add(request);
                return Task.FromResult(new AmfOrderDto { IsQuoteValid = true, Total = 120m, Currency = Currency.USD, Options = request.Options });
            }
            // No manufacturer here ships a client-side adapter package.
            public Task<Assembly> Create(Guid manufacturerId) => Task.FromResult<Assembly>(null);
        }

        /// <summary>
        /// Uses the same default value serializer that the first test later uses to deserialize the
        /// sent Quantity.
        /// </summary>
        private static PropertyValueDto Value(string name, object value) =>
            new PropertyValueDto { Name = name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(value) };

        /// <summary>
        /// Creates the manufacturer library at directory/LibraryId, which is the directory NewHost
        /// gives as the service URL. One unit of work writes the dependencies, the three base AMF
        /// types plus moreTypes, and the template and profile entities plus moreEntities.
        /// </summary>
        private async Task WriteManufacturerLibrary(TypeDto[] moreTypes = null, EntityDto[] moreEntities = null, params LibraryDependencyDto[] dependencies)
        {
            var reference = new XLibraryReference { Id = LibraryId, Name = "Fab", Uri = new Uri(Path.Combine(directory, LibraryId.ToString())) };
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                // With no dependencies passed, the params array is empty and nothing is added.
                await unitOfWork.Dependencies.CreateMany(dependencies);
                // AmfOptionSet declares an optional int Quantity; the default options from NewHost
                // set it to 5.
                await unitOfWork.Types.CreateMany(new[]
                {
                    new TypeDto { Id = AmfTemplate.EntityTypeId, TypeName = "AmfTemplate", Properties = new PropertyDto[0] },
                    new TypeDto { Id = AmfFabProfile.EntityTypeId, TypeName = "AmfFabProfile", Properties = new PropertyDto[0] },
                    new TypeDto { Id = AmfOptionSet.EntityTypeId, TypeName = "AmfOptionSet", Properties = new[]
                    {
                        new PropertyDto { Name = "Quantity", Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(typeof(int)), IsOptional = true }
                    } }
                }.Concat(moreTypes ?? new TypeDto[0]));
                await unitOfWork.Entities.CreateMany(new[]
                {
                    new EntityDto { Id = template, TypeId = AmfTemplate.EntityTypeId, Properties = new PropertyValueDto[0] },
                    new EntityDto { Id = profile, TypeId = AmfFabProfile.EntityTypeId, Properties = new PropertyValueDto[0] }
                }.Concat(moreEntities ?? new EntityDto[0]));
                // Complete runs inside both using blocks, before the unit of work and then the
                // library are disposed.
                await unitOfWork.Complete();
            }
        }

        /// <summary>An empty library of the given kind in the directory.</summary>
        private async Task WriteLibrary(Guid id, Guid kindId)
        {
            // Same path layout as the manufacturer library; only the kind is set, so another
            // library can be named as a dependency of a given kind.
            var reference = new XLibraryReference { Id = id, Name = "Lib", Uri = new Uri(Path.Combine(directory, id.ToString())) };
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.SetKind(kindId);
                await unitOfWork.Complete();
            }
        }

        /// <summary>
        /// The cast to DataManager requires that concrete manager. The read-only scope is disposed
        /// when the method returns, so callers use the returned object outside the scope.
        /// </summary>
        private static async Task<T> Read<T>(IDataManager manager)
        {
            using (var scope = await ((DataManager)manager).DataAccessManager.ReadOnlyAccessAsync())
                return (T)scope.Data;
        }

        /// <summary>
        /// The manufacturer points at LibraryId, the connection's service URL is the test
        /// directory, and the default options are one AmfOptionSet with id options and Quantity 5.
        /// </summary>
        private Host NewHost() => new Host
        {
            Manufacturer = new AmfManufacturerInfoDto { Id = Guid.NewGuid(), Name = "Fab", LibraryId = LibraryId },
            Connection = new AmfConnectionInfo { XLibServiceUrl = new Uri(directory) },
            DefaultOptions = new EntityDto { Id = options, TypeId = AmfOptionSet.EntityTypeId, Properties = new[] { Value("Quantity", 5) } }
        };

        /// <summary>
        /// Registers the container as its own IDIContainer, the proxy factory and the "local" proxy
        /// provider, the Host under two interfaces, and an AmfManufacturerFactory built from the
        /// container and the Host.
        /// </summary>
        private static UnityContainerAdapter NewContainer(Host host)
        {
            var container = new UnityContainerAdapter();
            container.Configure(config => config
                .RegisterInstance(typeof(IDIContainer), null, container, LifetimePolicy.External)
                .RegisterType(typeof(IXLibraryProxyFactory), typeof(DefaultLibraryProxyFactory), null, LifetimePolicy.Singleton)
                .RegisterType(typeof(IXLibraryProxyProvider), typeof(LocalXLibraryProxyProvider), "local", LifetimePolicy.Singleton)
                // Held by the container: an External instance is held weakly, and a test that keeps no
                // host of its own would lose it to the collector before the application resolves it.
                .RegisterInstance(typeof(IAmfManufacturerListProvider), null, host, LifetimePolicy.Singleton)
                .RegisterInstance(typeof(IAmfQuoteService), null, host, LifetimePolicy.Singleton)
                .RegisterInstance(typeof(IServiceFactory<IAmfManufacturer, AmfManufacturerInfoDto>), null,
                    new AmfManufacturerFactory(container, host, new AmfXLibDirctoryReferenceProvider(), new AmfClientSideAdapterPackageProvider(host)), LifetimePolicy.Singleton));
            return container;
        }

        /// <summary>
        /// The quote count covers two rounds: one quote when the manufacturer is set, and one more
        /// after Quantity changes from 5 to 50 through the template's entity editor.
        /// </summary>
        [Fact]
        public async Task The_application_opens_the_manufacturer_library_takes_the_default_options_and_quotes_them_again_when_an_option_is_set()
        {
            await WriteManufacturerLibrary();
            var host = NewHost();
            using (var container = NewContainer(host))
            {
                var component = new AmfAppLogicComponent(null, container, null);
                var app = component.CreateApplication(new SourceInfo(), null);

                // Passing null still ends with the Host's only manufacturer loaded, as the
                // assertions below show.
                await app.SetManufacturer(null);

                // The invalid reason is passed as the failure message, so a failing run shows why
                // the application is not Actual.
                Assert.True(app.AppState == AmfAppState.Actual, app.AppInvalidReason?.ToString());
                // This manufacturer's library depends on no material library.
                Assert.Null(app.ManufacturerMaterialLibrary);
                // Export with no material library fails with InvalidOperationException.
                await Assert.ThrowsAsync<InvalidOperationException>(() => app.ExportMaterialLibrary(new Uri(Path.Combine(directory, "none.xml")), null));
                var manufacturer = await Read<IAmfManufacturerData>(app.ManufacturerDataManager);
                // Only the one template written by WriteManufacturerLibrary is listed.
                Assert.Equal(new[] { template }, manufacturer.ManufacturingTemplates.Select(x => x.Id));
                Assert.Equal(profile, app.FabProfile.Id);
                var templateData = await Read<IAmfManufacturingTemplateData>(app.ManufacturingTemplateManager);
                Assert.Equal(template, templateData.TemplateId);
                Assert.True(app.IsQuoteValid);
                // Host.RequestQuote answered 120 with Currency.USD, which becomes the quote's
                // TotalCost.
                Assert.Equal(new Money(120m, Currency.USD), (await Read<IAmfQuote>(app.QuoteManager)).TotalCost);

                // The options entity was added to the template data from the Host's default option
                // set, which is why its id can be edited here.
                await templateData.EntityEditor.SetProperty(options, "Quantity", 50);

                Assert.Equal(AmfAppState.Actual, app.AppState);
                // 2 means the initial quote plus one requote triggered by the property edit.
                Assert.Equal(2, host.QuoteRequests.Count);
                // Takes the most recent request, finds the option set by its id, and deserializes
                // its Quantity to check that 50 was sent.
                var sent = host.QuoteRequests.Last().Options.Single(x => x.Id == options).Properties.Single(x => x.Name == "Quantity");
                Assert.Equal(50, XLibSerializationHelper.DefaultValueSerializer.Deserialize(sent.Value));
            }
        }

        /// <summary>
        /// A type whose base type id is baseId; Guid.Empty marks a type with no base.
        /// </summary>
        private static TypeDto LibraryType(Guid id, Guid baseId, string name, params PropertyDto[] properties) =>
            new TypeDto { Id = id, BaseTypeId = baseId, TypeName = name, Properties = properties };

        /// <summary>
        /// Every property built here is optional and typed through the default serializer's type
        /// name.
        /// </summary>
        private static PropertyDto Property(string name, Type type) =>
            new PropertyDto { Name = name, Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(type), IsOptional = true };

        /// <summary>
        /// Foil derives from ConductiveLayerMaterial, core from DielectricLayerMaterial, and both
        /// derive from PcbLayerMaterial. The stackup lists foil, core, foil with ElectricLayerCount
        /// 2. The export maps these to signal, core, signal layers and adds one via span from top
        /// to bottom.
        /// </summary>
        [Fact]
        public async Task A_manufacturer_stackup_is_exported_as_a_stackup_document_whose_layers_are_typed_by_the_layer_stack_libraries()
        {
            // foil appears twice in Layers, so one material entity backs both copper layers.
            Guid foil = Guid.NewGuid(), core = Guid.NewGuid(), stackup = Guid.NewGuid();
            await WriteManufacturerLibrary(new[]
            {
                LibraryType(AmfOption.EntityTypeId, Guid.Empty, "AmfOption", Property("Name", typeof(LString))),
                LibraryType(AmfStackupTemplate.EntityTypeId, AmfOption.EntityTypeId, "AmfStackupTemplate", Property("ElectricLayerCount", typeof(int)),
                    new PropertyDto { Name = "Layers", Type = "EntityReference", IsCollection = true, IsOptional = true, ExtensibleTypeId = PcbLayerMaterial.EntityTypeId }),
                LibraryType(PcbLayerMaterial.EntityTypeId, Guid.Empty, "PcbLayerMaterial", Property("Thickness", typeof(LengthValue))),
                LibraryType(ConductiveLayerMaterial.EntityTypeId, PcbLayerMaterial.EntityTypeId, "ConductiveLayerMaterial"),
                LibraryType(FoilLayerMaterial.EntityTypeId, ConductiveLayerMaterial.EntityTypeId, "FoilLayerMaterial"),
                LibraryType(DielectricLayerMaterial.EntityTypeId, PcbLayerMaterial.EntityTypeId, "DielectricLayerMaterial"),
                LibraryType(CoreLayerMaterial.EntityTypeId, DielectricLayerMaterial.EntityTypeId, "CoreLayerMaterial"),
            }, new[]
            {
                new EntityDto { Id = foil, TypeId = FoilLayerMaterial.EntityTypeId, Properties = new[] { Value("Thickness", new LengthValue(35, LengthUnit.Micrometre)) } },
                new EntityDto { Id = core, TypeId = CoreLayerMaterial.EntityTypeId, Properties = new[] { Value("Thickness", new LengthValue(1.5, LengthUnit.Millimetre)) } },
                new EntityDto { Id = stackup, TypeId = AmfStackupTemplate.EntityTypeId, Properties = new[]
                {
                    Value("Name", LString.FromLangValueList(LString.FallbackCulture, "Fab 2-layer")),
                    Value("ElectricLayerCount", 2),
                    Value("Layers", new[] { new EntityReference(foil, "Foil"), new EntityReference(core, "Core"), new EntityReference(foil, "Foil") })
                } },
            });
            using (var container = NewContainer(NewHost()))
            {
                var app = new AmfAppLogicComponent(null, container, null).CreateApplication(new SourceInfo(), null);
                await app.SetManufacturer(null);
                Assert.True(app.AppState == AmfAppState.Actual, app.AppInvalidReason?.ToString());

                // Exports into a subfolder "out" of the test directory.
                await app.ExportStackups(Path.Combine(directory, "out"), null);

                // The file is named after the stackup's Name value, "Fab 2-layer", with a .stackup
                // extension.
                var document = XDocument.Load(Path.Combine(directory, "out", "Fab 2-layer.stackup"));
                XNamespace ns = "http://melnotro.com/ns/LayerStackManager";
                var layers = document.Descendants(ns + "Layer").ToList();
                // Both foil layers come out as SignalLayer and the core as CoreLayer.
                Assert.Equal(new[] { SignalLayer.EntityTypeId, CoreLayer.EntityTypeId, SignalLayer.EntityTypeId }, layers.Select(x => Guid.Parse((string)x.Attribute("TypeId"))));
                // Naming follows position: the first layer is "Top Layer", the last is "Bottom
                // Layer", and the dielectric between them is numbered from 1.
                Assert.Equal(new[] { "Top Layer", "Dielectric 1", "Bottom Layer" }, layers.Select(x => (string)x.Attribute("Name")));
                var coreProperties = layers[1].Descendants(ns + "Property").ToDictionary(x => (string)x.Attribute("Name"), x => x.Value);
                // The core layer's Material property carries the core entity's id.
                Assert.Contains(core.ToString(), coreProperties["Material"]);
                // The 1.5 Millimetre LengthValue is written as "1.5mm".
                Assert.Equal("1.5mm", coreProperties["Thickness"]);
                // Exactly one via span exists; its start and stop ids match the first and last
                // layer elements.
                var via = document.Descendants(ns + "ViaSpan").Single();
                Assert.Equal((string)layers[0].Attribute("Id"), (string)via.Attribute("StartLayerId"));
                Assert.Equal((string)layers[2].Attribute("Id"), (string)via.Attribute("StopLayerId"));
            }
        }

        /// <summary>
        /// Three dependencies are declared: a schema-only one whose id names no library, the
        /// layer-stack library, and the material library. Only the material-kind dependency becomes
        /// ManufacturerMaterialLibrary.
        /// </summary>
        [Fact]
        public async Task The_manufacturers_material_library_is_the_material_library_its_library_depends_on_and_exports_as_a_library_file()
        {
            Guid stack = Guid.NewGuid(), materials = Guid.NewGuid();
            await WriteLibrary(stack, XLibConstants.LayerStackLibraryKindId);
            await WriteLibrary(materials, XLibConstants.MaterialLibraryKindId);
            using (var container = NewContainer(NewHost()))
            {
                // The application is created before the manufacturer library exists; the library
                // is written before SetManufacturer, and the assertions follow that call.
                var app = new AmfAppLogicComponent(null, container, null).CreateApplication(new SourceInfo(), null);
                // Schema-only and other kinds' dependencies are passed over.
                await WriteManufacturerLibrary(null, null, new LibraryDependencyDto { RefLibraryId = Guid.NewGuid(), IsSchemaOnly = true },
                    new LibraryDependencyDto { RefLibraryId = stack }, new LibraryDependencyDto { RefLibraryId = materials, NameHint = "Materials" });
                await app.SetManufacturer(null);

                // The name comes from the dependency's NameHint "Materials", not the name "Lib"
                // stored by WriteLibrary.
                Assert.Equal((materials, XLibConstants.MaterialLibraryKindId, "Materials"),
                    (app.ManufacturerMaterialLibrary.Id, app.ManufacturerMaterialLibrary.KindId, app.ManufacturerMaterialLibrary.Name));
                var exported = Path.Combine(directory, "export.xml");
                await app.ExportMaterialLibrary(new Uri(exported), null);
                // Reopens the exported file read-only under the materials id to check that it
                // loads as a library of the material kind.
                using (var copy = (IDisposable)await XLibLocalLibrary.Create(new XLibraryReference { Id = materials, Uri = new Uri(exported), IsReadOnly = true }, null))
                    Assert.Equal(XLibConstants.MaterialLibraryKindId, ((IXLibrary)copy).KindId);
            }
        }

        /// <summary>
        /// Keeps the container and context that ConfigureAppContainer receives and registers itself
        /// there as the design data provider. It serves a fixed Preferences object and no PCB
        /// design data.
        /// </summary>
        private class Configuration : IAmfAppConfigurationProvider, IAmfDesignDataProvider
        {
            public IDIContainer Container;
            public object Context;
            public readonly IDimPreferences Preferences = new DimPreferences();

            public void ConfigureAppContainer(IDIContainer container, object context)
            {
                (Container, Context) = (container, context);
                // The registration goes into the container passed in, which the test below checks
                // is not the outer one.
                container.Configure(config => config.RegisterInstance<IAmfDesignDataProvider>(this));
            }

            public IDimPreferences GetUnitPreferences() => Preferences;
            public Task<IAmfPcbDesignData> GetPcbDesignData(CancellationToken cancellationToken) => Task.FromResult<IAmfPcbDesignData>(null);
            public event EventHandler PcbDesignDataChanged;
            public event EventHandler UnitPreferencesChanged;
        }

        /// <summary>
        /// Registers the configuration provider in the outer container, then passes a context
        /// object through CreateApplication to see where the provider's call lands.
        /// </summary>
        [Fact]
        public void The_hosts_configuration_adds_its_services_to_the_applications_own_container_before_the_application_reads_them()
        {
            var configuration = new Configuration();
            using (var container = NewContainer(NewHost()))
            {
                container.Configure(config => config.RegisterInstance<IAmfAppConfigurationProvider>(configuration, LifetimePolicy.Singleton));
                var context = new object();

                var app = new AmfAppLogicComponent(null, container, null).CreateApplication(new SourceInfo(), null, context);

                // The context given to CreateApplication reaches ConfigureAppContainer as the same
                // instance.
                Assert.Same(context, configuration.Context);
                // The container handed to the configuration resolves IAmfApplication to the very
                // application returned.
                Assert.Same(app, configuration.Container.Resolve<IAmfApplication>());
                // The application's DimPreferences come from GetUnitPreferences.
                Assert.Same(configuration.Preferences, app.DimPreferences);
                // The host's per-document registrations stay in the application's container.
                Assert.Null(container.TryResolve<IAmfDesignDataProvider>());
            }
        }

        /// <summary>
        /// A bare container with no proxy or factory registrations, and a Host with no
        /// manufacturer, so the list provider returns nothing.
        /// </summary>
        [Fact]
        public async Task Without_any_manufacturer_the_application_is_invalid_with_the_reason_and_quotes_nothing()
        {
            var host = new Host();
            using (var container = new UnityContainerAdapter())
            {
                container.Configure(config => config
                    .RegisterInstance(typeof(IAmfManufacturerListProvider), null, host, LifetimePolicy.External)
                    .RegisterInstance(typeof(IAmfQuoteService), null, host, LifetimePolicy.External));
                var app = new AmfAppLogicComponent(null, container, null).CreateApplication(new SourceInfo(), null);

                await app.SetManufacturer(null);

                // With no manufacturer the state is Invalid, the reason carries a fixed message,
                // and the Host received no quote request.
                Assert.Equal(AmfAppState.Invalid, app.AppState);
                Assert.Equal("No manufacturer is available", app.AppInvalidReason.Message);
                Assert.False(app.IsQuoteValid);
                Assert.Empty(host.QuoteRequests);
            }
        }

        [Fact]
        public void The_host_finds_the_logic_component_in_the_assembly_by_its_file_name_id_and_version()
        {
            // Looks for the logic assembly next to the copy of AmfAppLogicComponent's assembly
            // that the test loaded.
            var file = Path.Combine(Path.GetDirectoryName(typeof(AmfAppLogicComponent).Assembly.Location), "Melnotro.ActiveManufacturing.App.Logic.dll");

            // Single fails the test unless the scan finds exactly one component descriptor.
            var descriptor = Melnotro.Infrastructure.Components.ComponentScanner.ScanAssembly(file, null).Single();

            Assert.Equal(AmfAppLogicComponentReferences.AmfAppLogicComponent.Id, descriptor.Id);
            Assert.Equal(typeof(AmfAppLogicComponent).FullName, descriptor.TypeName);
        }

        /// <summary>
        /// A 300-file package for version "2" unpacks on a background task. A call for version "1"
        /// then runs against the same storage while that unpacking is under way. The version 2
        /// folder must still hold all 300 files when it completes.
        /// </summary>
        [Fact]
        public async Task A_package_still_being_unpacked_is_kept_when_a_call_for_another_version_cleans_the_storage_up()
        {
            var storage = Path.Combine(directory, "packages");
            // Writes count text files into "zip" + count, zips the folder and returns the bytes;
            // the calls with 300 and 1 use separate folders.
            Func<int, byte[]> zip = count =>
            {
                var source = Path.Combine(directory, "zip" + count);
                Directory.CreateDirectory(source);
                for (int i = 0; i < count; i++)
                    File.WriteAllText(Path.Combine(source, "file" + i + ".txt"), "content " + i);
                var file = source + ".zip";
                System.IO.Compression.ZipFile.CreateFromDirectory(source, file);
                return File.ReadAllBytes(file);
            };
            // Lowercase SHA-256 hex: BitConverter gives "AB-CD-…", hyphens are removed and the
            // result lowercased, e.g. bytes 0xAB 0xCD give "abcd", 64 characters for the full
            // hash.
            Func<byte[], string> signature = data => BitConverter.ToString(System.Security.Cryptography.SHA256.Create().ComputeHash(data)).Replace("-", "").ToLowerInvariant();
            var large = zip(300);
            var small = zip(1);
            Directory.CreateDirectory(storage);

            var unpacking = Task.Run(() => ClientSideAdapterPackageHelper.EnsureAdapterPackage(
                new AmfClientSideAdapterPackageInfoDto { Version = "2", Signature = signature(large) }, storage, new MemoryStream(large)));
            // Polls every millisecond until the version 2 folder holds a file. It also stops if
            // the task has already completed, so a failed or finished unpack cannot leave it
            // spinning.
            while (!unpacking.IsCompleted && !(Directory.Exists(Path.Combine(storage, "2")) && Directory.EnumerateFiles(Path.Combine(storage, "2")).Any()))
                Thread.Sleep(1);
            // Runs while version 2 is mid-unpack, with its own signature and data.
            await ClientSideAdapterPackageHelper.EnsureAdapterPackage(
                new AmfClientSideAdapterPackageInfoDto { Version = "1", Signature = signature(small) }, storage, new MemoryStream(small));

            // Awaiting yields the unpacked path, or rethrows here if the background unpack failed.
            var path = await unpacking;
            // Every file from the 300-file zip is still present after the version 1 call.
            Assert.Equal(300, Directory.GetFiles(path, "file*.txt").Length);
        }

        /// <summary>
        /// Always reports online.
        /// </summary>
        private class SourceInfo : IAmfSourceInfo
        {
            public bool IsOnline => true;
        }
    }
}
