/*
 * Tests of the active-manufacturing UI view models, run on a Unity container wired the way the
 * plug-in's document UI container is. Each test writes local XLib libraries into its own temporary
 * directory. The Host fake serves a single manufacturer, gives empty quote and option results, and
 * has no client-side adapter assembly. CreateApplication registers what the application needs,
 * builds it, and then registers the application itself, a connection provider and a command list;
 * AppViewModel and the selector take their services from there. Other fakes answer the file
 * dialogs from a queue, keep the last async error-barrier task so a test can await a command, and
 * record DFM visualizations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Components;
using Melnotro.ActiveManufacturing.Connections;
using Melnotro.ActiveManufacturing.Dfm;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Manufacturers;
using Melnotro.ActiveManufacturing.Services;
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Data.Dimensional;
using Melnotro.Infrastructure.Interactivity;
using Melnotro.Infrastructure.Interactivity.FileDialogs;
using Melnotro.Infrastructure.Wpf.Services;
using System.Xml.Linq;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Composition.Unity;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Wpf;
using Melnotro.Infrastructure.Wpf.Implementation;
using Melnotro.Manufacturing.App.UI.Common.Services;
using Xunit;

namespace Melnotro.ActiveManufacturing.Tests
{
    public class AppUITests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format makes the name unique, and xUnit builds a new instance for each
        /// test, so no two tests share a directory.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "amf-ui-" + Guid.NewGuid().ToString("N"));

        public AppUITests() => Directory.CreateDirectory(directory);

        /// <summary>
        /// The delete is recursive, so it also removes the libraries and exported files the test
        /// wrote under the directory.
        /// </summary>
        public void Dispose() => Directory.Delete(directory, true);

        /// <summary>
        /// One object plays three roles: CreateApplication registers it as the manufacturer list
        /// provider and as the quote service, and hands it to AmfClientSideAdapterPackageProvider
        /// as the adapter assembly factory.
        /// </summary>
        private class Host : IAmfManufacturerListProvider, IAmfQuoteService, IServiceFactory<Assembly, Guid>
        {
            /// <summary>
            /// Stays null when a test builds Host without it, as the DFM test does; Get then yields
            /// a one-element sequence holding null.
            /// </summary>
            public AmfManufacturerInfoDto Manufacturer;

            public Task<IEnumerable<AmfManufacturerInfoDto>> Get() => Task.FromResult<IEnumerable<AmfManufacturerInfoDto>>(new[] { Manufacturer });
            public event EventHandler ManufacturerListChanged;
            public event EventHandler ConnectionChanged;
            public bool IsConnected => true;
            public bool RequoteOnStart => false;
            /// <summary>
            /// The quote side answers at once with empty results: no default fab options, no
            /// invalid entities and an empty order, so nothing in these tests depends on real
            /// quoting.
            /// </summary>
            public Task<AmfDefaultOptionsResponseDto> RequestDefaultPcbFabOptionSet(AmfDefaultOptionsRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfDefaultOptionsResponseDto { DefaultPcbFabOptions = new EntityDto[0] });
            public Task<AmfValidateOptionsResponseDto> ValidatePcbFabOptionSet(AmfValidateOptionsRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfValidateOptionsResponseDto { InvalidEntities = new List<AmfEntityValidationResultDto>() });
            public Task<AmfOrderDto> RequestQuote(AmfQuoteRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfOrderDto());
            /// <summary>
            /// Returns a null assembly for any manufacturer id, so no adapter code is loaded for
            /// the manufacturer.
            /// </summary>
            public Task<Assembly> Create(Guid manufacturerId) => Task.FromResult<Assembly>(null);
        }

        private class SourceInfo : IAmfSourceInfo
        {
            public bool IsOnline => true;
        }

        /// <summary>
        /// Writes a local library named "Fab" at directory/&lt;libraryId&gt; in one unit of work:
        /// the given dependencies, the AmfTemplate type and one AmfTemplate entity with no
        /// properties, plus any extra types and entities. With no dependencies given, CreateMany
        /// receives an empty array.
        /// </summary>
        private async Task WriteManufacturerLibrary(Guid libraryId, TypeDto[] moreTypes = null, EntityDto[] moreEntities = null, params LibraryDependencyDto[] dependencies)
        {
            var reference = new XLibraryReference { Id = libraryId, Name = "Fab", Uri = new Uri(Path.Combine(directory, libraryId.ToString())) };
            // The created library is disposed through IDisposable and used through IXLibrary, both
            // reached by casts; the unit of work is disposed before the library.
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Dependencies.CreateMany(dependencies);
                await unitOfWork.Types.CreateMany(new[] { new TypeDto { Id = AmfTemplate.EntityTypeId, TypeName = "AmfTemplate", Properties = new PropertyDto[0] } }.Concat(moreTypes ?? new TypeDto[0]));
                await unitOfWork.Entities.CreateMany(new[] { new EntityDto { Id = Guid.NewGuid(), TypeId = AmfTemplate.EntityTypeId, Properties = new PropertyValueDto[0] } }.Concat(moreEntities ?? new EntityDto[0]));
                // Complete runs inside both using blocks, so the writes are finished before the
                // unit of work and the library are disposed.
                await unitOfWork.Complete();
            }
        }

        /// <summary>
        /// Builds an otherwise empty library whose only content is the material-library kind; the
        /// export test later checks that the exported copy keeps this kind.
        /// </summary>
        private async Task WriteMaterialLibrary(Guid libraryId)
        {
            var reference = new XLibraryReference { Id = libraryId, Name = "Materials", Uri = new Uri(Path.Combine(directory, libraryId.ToString())) };
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.SetKind(XLibConstants.MaterialLibraryKindId);
                await unitOfWork.Complete();
            }
        }

        /// <summary>The application of the host's manufacturers, in a container as the plug-in's document UI container holds it.</summary>
        private IAmfApplication CreateApplication(UnityContainerAdapter container, Host host)
        {
            // This first phase holds what building the application needs: the container as its own
            // IDIContainer, the proxy factory, and the proxy provider named "local". It also
            // registers the host under two interfaces, plus a manufacturer factory whose
            // connection provider points at the test directory where the manufacturer libraries
            // are written.
            container.Configure(config => config
                .RegisterInstance(typeof(IDIContainer), null, container, LifetimePolicy.External)
                .RegisterType(typeof(IXLibraryProxyFactory), typeof(DefaultLibraryProxyFactory), null, LifetimePolicy.Singleton)
                .RegisterType(typeof(IXLibraryProxyProvider), typeof(LocalXLibraryProxyProvider), "local", LifetimePolicy.Singleton)
                .RegisterInstance(typeof(IAmfManufacturerListProvider), null, host, LifetimePolicy.External)
                .RegisterInstance(typeof(IAmfQuoteService), null, host, LifetimePolicy.External)
                .RegisterInstance(typeof(IServiceFactory<IAmfManufacturer, AmfManufacturerInfoDto>), null,
                    new AmfManufacturerFactory(container, new ConnectionProvider(directory), new AmfXLibDirctoryReferenceProvider(), new AmfClientSideAdapterPackageProvider(host)), LifetimePolicy.External));
            // The application is built with online source info; the component's first and third
            // constructor arguments and CreateApplication's second argument are null.
            var app = new AmfAppLogicComponent(null, container, null).CreateApplication(new SourceInfo(), null);
            // The second phase can only run after the application exists. It adds services the
            // view models resolve later: the application, a second ConnectionProvider on the same
            // directory, and a command provider with no commands.
            container.Configure(config => config
                .RegisterInstance(typeof(IAmfApplication), null, app, LifetimePolicy.External)
                .RegisterInstance(typeof(IAmfConnectionProvider), null, new ConnectionProvider(directory), LifetimePolicy.External)
                .RegisterInstance(typeof(IAmfAppUICommandsProvider), null, new Commands(), LifetimePolicy.External));
            return app;
        }

        private static TypeDto LibraryType(Guid id, Guid baseId, string name, params PropertyDto[] properties) =>
            new TypeDto { Id = id, BaseTypeId = baseId, TypeName = name, Properties = properties };

        /// <summary>
        /// The type name comes from the same default serializer that Value uses, so each declared
        /// property type matches how its values are serialized; every property is optional.
        /// </summary>
        private static PropertyDto Property(string name, Type type) =>
            new PropertyDto { Name = name, Type = XLibSerializationHelper.DefaultValueSerializer.TypeToString(type), IsOptional = true };

        private static PropertyValueDto Value(string name, object value) =>
            new PropertyValueDto { Name = name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(value) };

        /// <summary>The types and entities of a manufacturer's two-layer stackup (foil, core, foil).</summary>
        private static (TypeDto[], EntityDto[]) Stackup()
        {
            // Both outer layers refer to the one foil entity, so Layers lists foil, core, foil:
            // three layers from two materials. Foil derives from ConductiveLayerMaterial, and core
            // from DielectricLayerMaterial, both under PcbLayerMaterial, which Layers names as its
            // extensible type. ElectricLayerCount 2 matches the two foil layers (35 µm each)
            // around a 1.5 mm core. The fallback-culture name "Fab 2-layer" becomes the exported
            // file name "Fab 2-layer.stackup".
            Guid foil = Guid.NewGuid(), core = Guid.NewGuid();
            return (new[]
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
                new EntityDto { Id = Guid.NewGuid(), TypeId = AmfStackupTemplate.EntityTypeId, Properties = new[]
                {
                    Value("Name", LString.FromLangValueList(LString.FallbackCulture, "Fab 2-layer")),
                    Value("ElectricLayerCount", 2),
                    Value("Layers", new[] { new EntityReference(foil, "Foil"), new EntityReference(core, "Core"), new EntityReference(foil, "Foil") })
                } },
            });
        }

        [WpfFact]
        public async Task The_export_commands_write_the_manufacturers_material_library_and_stackups_where_the_user_chooses_and_nothing_when_the_choice_is_cancelled()
        {
            var materials = Guid.NewGuid();
            var host = new Host { Manufacturer = new AmfManufacturerInfoDto { Id = Guid.NewGuid(), Name = "Fab", LibraryId = Guid.NewGuid() } };
            await WriteMaterialLibrary(materials);
            var (types, entities) = Stackup();
            // The manufacturer library lists the material library as a dependency by id; the
            // exported material file is checked later as the library with that same id.
            await WriteManufacturerLibrary(host.Manufacturer.LibraryId, types, entities, new LibraryDependencyDto { RefLibraryId = materials, NameHint = "Materials" });
            string libraryFile = Path.Combine(directory, "materials.xml"), stackupFolder = Path.Combine(directory, "stackups");
            using (var container = new UnityContainerAdapter())
            {
                var app = CreateApplication(container, host);
                var ui = new BarrierUI(container);
                var dialogs = new FileDialogs();
                container.Configure(config => config
                    .RegisterInstance(typeof(IUIService), null, ui, LifetimePolicy.External)
                    .RegisterInstance(typeof(IInteractiveProcessFactory), null, dialogs, LifetimePolicy.External));
                var viewModel = new AppViewModel(container);
                // With no manufacturer set yet, neither export command can run; SetManufacturer
                // enables both.
                Assert.False(viewModel.ExportMaterialsCommand.CanExecute(null));
                Assert.False(viewModel.ExportStackupsCommand.CanExecute(null));

                await app.SetManufacturer(host.Manufacturer.Id);
                Assert.True(viewModel.ExportMaterialsCommand.CanExecute(null));
                Assert.True(viewModel.ExportStackupsCommand.CanExecute(null));

                // The user names the destinations, then cancels the dialogs.
                dialogs.Answers.Enqueue((libraryFile, false));
                viewModel.ExportMaterialsCommand.Execute(null);
                // Waits for the task from the command's latest ExceptionBarrierAsync call; a null
                // result means the action threw nothing. The test therefore relies on each Execute
                // going through that barrier, since Barrier starts out null.
                Assert.Null(await ui.Barrier);
                dialogs.Answers.Enqueue((stackupFolder, false));
                viewModel.ExportStackupsCommand.Execute(null);
                Assert.Null(await ui.Barrier);
                // Each cancelled dialog still carried a name, yet neither the file nor the folder
                // was created.
                Assert.False(File.Exists(libraryFile));
                Assert.False(Directory.Exists(stackupFolder));

                // The same destinations, now confirmed, so this time both exports write.
                dialogs.Answers.Enqueue((libraryFile, true));
                viewModel.ExportMaterialsCommand.Execute(null);
                Assert.Null(await ui.Barrier);
                dialogs.Answers.Enqueue((stackupFolder, true));
                viewModel.ExportStackupsCommand.Execute(null);
                Assert.Null(await ui.Barrier);

                // A title is recorded on every dialog run, including the cancelled ones, in call
                // order: four runs, two per command.
                Assert.Equal(new[] { "Export materials", "Export stackups", "Export materials", "Export stackups" }, dialogs.Titles);
                // Reopens the exported file read-only as a local library with the material
                // library's id and checks that it is still a material library.
                using (var copy = (IDisposable)await XLibLocalLibrary.Create(new XLibraryReference { Id = materials, Uri = new Uri(libraryFile), IsReadOnly = true }, null))
                    Assert.Equal(XLibConstants.MaterialLibraryKindId, ((IXLibrary)copy).KindId);
                var stackup = XDocument.Load(Path.Combine(stackupFolder, "Fab 2-layer.stackup"));
                // Three Layer elements in the LayerStackManager namespace, one for each entry in
                // the template's Layers (foil, core, foil).
                Assert.Equal(3, stackup.Descendants(XName.Get("Layer", "http://melnotro.com/ns/LayerStackManager")).Count());
            }
        }

        /// <summary>
        /// The tests that build UIServiceEx run as WpfFact; the selector test, which builds neither
        /// UIServiceEx nor AppViewModel, uses a plain Fact.
        /// </summary>
        [WpfFact]
        public void Showing_a_dfm_violation_runs_through_the_registered_ui_services_error_barrier()
        {
            using (var container = new UnityContainerAdapter())
            {
                CreateApplication(container, new Host());
                var visualizer = new Visualizer();
                // Here the real UIServiceEx is registered directly, not BarrierUI, and no
                // manufacturer is set: showing a violation needs only the UI service and the
                // visualizer.
                container.Configure(config => config
                    .RegisterInstance(typeof(IUIService), null, new UIServiceEx(container, new WindowFactory(container), () => null, null, null), LifetimePolicy.External)
                    .RegisterInstance(typeof(IAmfDfmViolationVisualizer), null, visualizer, LifetimePolicy.External));
                var viewModel = new AppViewModel(container);
                var violation = new Violation();

                // The command receives the wrapping view model and passes its SourceViolation to
                // the registered visualizer with zoom on. The test is synchronous and asserts
                // straight after Execute, so the visualization has already happened when Execute
                // returns.
                viewModel.ShowDfmViolationCommand.Execute(new DfmViolationViewModel { SourceViolation = violation });

                Assert.Equal((violation, true), visualizer.Shown.Single());
            }
        }

        [Fact]
        public async Task The_manufacturer_selector_lists_the_manufacturers_of_the_application_with_the_current_one_and_its_currency_selected()
        {
            var host = new Host { Manufacturer = new AmfManufacturerInfoDto { Id = Guid.NewGuid(), Name = "Fab", LibraryId = Guid.NewGuid() } };
            await WriteManufacturerLibrary(host.Manufacturer.LibraryId);
            using (var container = new UnityContainerAdapter())
            {
                var app = CreateApplication(container, host);
                await app.SetManufacturer(host.Manufacturer.Id);
                // The currency is set before the selector is created, so the selector must pick it
                // up from the application.
                app.Currency = Currency.CNY;
                var selector = new ManufacturerSelectorViewModel(app);

                await selector.Initialize();

                // After Initialize: one manufacturer listed and selected, the three currencies in
                // the order RUB, USD, CNY with CNY selected, and IsBusy cleared again.
                Assert.Equal(new[] { host.Manufacturer.Id }, selector.Manufacturers.Select(x => x.Id));
                Assert.Equal(host.Manufacturer.Id, selector.SelectedManufacturerId);
                Assert.Equal(new[] { Currency.RUB, Currency.USD, Currency.CNY }, selector.Currencies.ToArray());
                Assert.Equal(Currency.CNY, selector.SelectedCurrency);
                Assert.False(selector.IsBusy);
            }
        }

        /// <summary>
        /// No commands, and the login, registration and workspace actions do nothing.
        /// </summary>
        private class Commands : IAmfAppUICommandsProvider
        {
            public event EventHandler CommandsChanged;
            public IEnumerable<AmfAppUICommand> GetCommands() => new AmfAppUICommand[0];
            public void Login() { }
            public void RegisterToA365() { }
            public void ConnectToWorkspace() { }
        }

        /// <summary>Answers the file dialogs in turn: the name the user gives and whether the dialog is confirmed.</summary>
        private class FileDialogs : IInteractiveProcessFactory
        {
            /// <summary>
            /// Each dialog run takes one answer; a run when the queue is empty throws
            /// InvalidOperationException from Dequeue, so every expected dialog needs its answer
            /// queued first.
            /// </summary>
            public Queue<(string FileName, bool Confirmed)> Answers { get; } = new Queue<(string, bool)>();
            public List<string> Titles { get; } = new List<string>();

            /// <summary>
            /// Any context type is accepted here, but Run casts it to FileDialogContext, so any
            /// other kind of process fails only when it runs.
            /// </summary>
            public IInteractiveProcess<TContext> CreateFor<TContext>(TContext context) where TContext : IInteractiveProcessContext =>
                new Answer<TContext>(context, this);

            private class Answer<TContext> : IInteractiveProcess<TContext> where TContext : IInteractiveProcessContext
            {
                private readonly FileDialogs dialogs;
                public Answer(TContext context, FileDialogs dialogs) => (Context, this.dialogs) = (context, dialogs);
                public TContext Context { get; }

                public void Run()
                {
                    // A type parameter cannot be cast straight to a class it is not constrained
                    // to, hence the cast through object.
                    var dialog = (FileDialogContext)(object)Context;
                    dialogs.Titles.Add(dialog.Title);
                    (dialog.FileName, dialog.Success) = dialogs.Answers.Dequeue();
                }
            }
        }

        /// <summary>
        /// 035's UI service, keeping the task of the last error barrier so a test can wait for a command
        /// (an error is returned, not shown in a dialog).
        /// </summary>
        private class BarrierUI : IUIService
        {
            /// <summary>
            /// Forwards every member to the wrapped UIServiceEx. Only ExceptionBarrierAsync also
            /// records its task; the synchronous ExceptionBarrier leaves Barrier unchanged.
            /// </summary>
            private readonly UIServiceEx ui;
            public BarrierUI(IDIContainer container) => ui = new UIServiceEx(container, new WindowFactory(container), () => null, null, null);
            public Task<Exception> Barrier { get; private set; }
            public IWindowReference OwnerWindow => ui.OwnerWindow;
            public IDialogService DialogService => ui.DialogService;
            public IDialogServiceAsync DialogServiceAsync => ui.DialogServiceAsync;
            public IViewModelFactory ViewModelFactory => ui.ViewModelFactory;
            public TWindow CreateWindow<TWindow>() where TWindow : IWindow => ui.CreateWindow<TWindow>();
            public Exception ExceptionBarrier(Action action, string actionName = null, object actionOwner = null, Action<Exception> onErrorAction = null) =>
                ui.ExceptionBarrier(action, actionName, actionOwner, onErrorAction);
            /// <summary>
            /// Barrier holds only the latest call's task, so when one command makes several async
            /// barrier calls, the test waits on the last. A missing error action is replaced by a
            /// no-op.
            /// </summary>
            public Task<Exception> ExceptionBarrierAsync(Func<Task> action, string actionName = null, object actionOwner = null, Func<Exception, Task> onErrorActionAsync = null) =>
                Barrier = ui.ExceptionBarrierAsync(action, actionName, actionOwner, onErrorActionAsync ?? (ex => Task.CompletedTask));
        }

        private class Visualizer : IAmfDfmViolationVisualizer
        {
            /// <summary>
            /// Records each call in order, with its violation and zoom flag, for the DFM test to
            /// compare.
            /// </summary>
            public List<(IAmfDfmRuleViolation, bool)> Shown { get; } = new List<(IAmfDfmRuleViolation, bool)>();
            public void Visualize(IAmfDfmRuleViolation violation, bool zoom) => Shown.Add((violation, zoom));
        }

        private class Violation : IAmfDfmRuleViolation
        {
            public string Name => "Min Width";
            public string Description => "";
            public string LayerName => "Top Layer";
            public object TargetValue => null;
            public object ActualValue => null;
        }

        private class ConnectionProvider : IAmfConnectionProvider
        {
            /// <summary>
            /// The XLib service address is the test directory itself as a file URI, the same place
            /// the tests write their libraries; validation always succeeds and the provider always
            /// reports itself connected.
            /// </summary>
            public ConnectionProvider(string directory) => ConnectionInfo = new AmfConnectionInfo { XLibServiceUrl = new Uri(directory) };
            public IAmfConnectionInfo ConnectionInfo { get; }
            public Task<bool> ValidateConnection() => Task.FromResult(true);
            public event EventHandler ConnectionChanged;
            public bool IsConnected => true;
        }
    }
}
