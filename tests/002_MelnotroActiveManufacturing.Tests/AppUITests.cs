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
        private readonly string directory = Path.Combine(Path.GetTempPath(), "amf-ui-" + Guid.NewGuid().ToString("N"));

        public AppUITests() => Directory.CreateDirectory(directory);

        public void Dispose() => Directory.Delete(directory, true);

        private class Host : IAmfManufacturerListProvider, IAmfQuoteService, IServiceFactory<Assembly, Guid>
        {
            public AmfManufacturerInfoDto Manufacturer;

            public Task<IEnumerable<AmfManufacturerInfoDto>> Get() => Task.FromResult<IEnumerable<AmfManufacturerInfoDto>>(new[] { Manufacturer });
            public event EventHandler ManufacturerListChanged;
            public event EventHandler ConnectionChanged;
            public bool IsConnected => true;
            public bool RequoteOnStart => false;
            public Task<AmfDefaultOptionsResponseDto> RequestDefaultPcbFabOptionSet(AmfDefaultOptionsRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfDefaultOptionsResponseDto { DefaultPcbFabOptions = new EntityDto[0] });
            public Task<AmfValidateOptionsResponseDto> ValidatePcbFabOptionSet(AmfValidateOptionsRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfValidateOptionsResponseDto { InvalidEntities = new List<AmfEntityValidationResultDto>() });
            public Task<AmfOrderDto> RequestQuote(AmfQuoteRequestDto request, CancellationToken cancellationToken = default) =>
                Task.FromResult(new AmfOrderDto());
            public Task<Assembly> Create(Guid manufacturerId) => Task.FromResult<Assembly>(null);
        }

        private class SourceInfo : IAmfSourceInfo
        {
            public bool IsOnline => true;
        }

        private async Task WriteManufacturerLibrary(Guid libraryId, params LibraryDependencyDto[] dependencies)
        {
            var reference = new XLibraryReference { Id = libraryId, Name = "Fab", Uri = new Uri(Path.Combine(directory, libraryId.ToString())) };
            using (var library = (IDisposable)await XLibLocalLibrary.Create(reference, null))
            using (var unitOfWork = await ((IXLibrary)library).BeginUnitOfWork())
            {
                await unitOfWork.Dependencies.CreateMany(dependencies);
                await unitOfWork.Types.CreateMany(new[] { new TypeDto { Id = AmfTemplate.EntityTypeId, TypeName = "AmfTemplate", Properties = new PropertyDto[0] } });
                await unitOfWork.Entities.CreateMany(new[] { new EntityDto { Id = Guid.NewGuid(), TypeId = AmfTemplate.EntityTypeId, Properties = new PropertyValueDto[0] } });
                await unitOfWork.Complete();
            }
        }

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
            container.Configure(config => config
                .RegisterInstance(typeof(IDIContainer), null, container, LifetimePolicy.External)
                .RegisterType(typeof(IXLibraryProxyFactory), typeof(DefaultLibraryProxyFactory), null, LifetimePolicy.Singleton)
                .RegisterType(typeof(IXLibraryProxyProvider), typeof(LocalXLibraryProxyProvider), "local", LifetimePolicy.Singleton)
                .RegisterInstance(typeof(IAmfManufacturerListProvider), null, host, LifetimePolicy.External)
                .RegisterInstance(typeof(IAmfQuoteService), null, host, LifetimePolicy.External)
                .RegisterInstance(typeof(IServiceFactory<IAmfManufacturer, AmfManufacturerInfoDto>), null,
                    new AmfManufacturerFactory(container, new ConnectionProvider(directory), new AmfXLibDirctoryReferenceProvider(), new AmfClientSideAdapterPackageProvider(host)), LifetimePolicy.External));
            var app = new AmfAppLogicComponent(null, container, null).CreateApplication(new SourceInfo(), null);
            container.Configure(config => config
                .RegisterInstance(typeof(IAmfApplication), null, app, LifetimePolicy.External)
                .RegisterInstance(typeof(IAmfConnectionProvider), null, new ConnectionProvider(directory), LifetimePolicy.External)
                .RegisterInstance(typeof(IAmfAppUICommandsProvider), null, new Commands(), LifetimePolicy.External));
            return app;
        }

        [WpfFact]
        public async Task The_export_materials_command_can_run_once_the_chosen_manufacturer_has_a_material_library()
        {
            var materials = Guid.NewGuid();
            var host = new Host { Manufacturer = new AmfManufacturerInfoDto { Id = Guid.NewGuid(), Name = "Fab", LibraryId = Guid.NewGuid() } };
            await WriteMaterialLibrary(materials);
            await WriteManufacturerLibrary(host.Manufacturer.LibraryId, new LibraryDependencyDto { RefLibraryId = materials });
            using (var container = new UnityContainerAdapter())
            {
                var app = CreateApplication(container, host);
                var viewModel = new AppViewModel(container);
                Assert.False(viewModel.ExportMaterialsCommand.CanExecute(null));

                await app.SetManufacturer(host.Manufacturer.Id);

                Assert.True(viewModel.ExportMaterialsCommand.CanExecute(null));
                viewModel.ExportMaterialsCommand.Execute(null);
            }
        }

        [WpfFact]
        public void Showing_a_dfm_violation_runs_through_the_registered_ui_services_error_barrier()
        {
            using (var container = new UnityContainerAdapter())
            {
                CreateApplication(container, new Host());
                var visualizer = new Visualizer();
                container.Configure(config => config
                    .RegisterInstance(typeof(IUIService), null, new UIServiceEx(container, new WindowFactory(container), () => null, null, null), LifetimePolicy.External)
                    .RegisterInstance(typeof(IAmfDfmViolationVisualizer), null, visualizer, LifetimePolicy.External));
                var viewModel = new AppViewModel(container);
                var violation = new Violation();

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
                app.Currency = Currency.CNY;
                var selector = new ManufacturerSelectorViewModel(app);

                await selector.Initialize();

                Assert.Equal(new[] { host.Manufacturer.Id }, selector.Manufacturers.Select(x => x.Id));
                Assert.Equal(host.Manufacturer.Id, selector.SelectedManufacturerId);
                Assert.Equal(new[] { Currency.RUB, Currency.USD, Currency.CNY }, selector.Currencies.ToArray());
                Assert.Equal(Currency.CNY, selector.SelectedCurrency);
                Assert.False(selector.IsBusy);
            }
        }

        private class Commands : IAmfAppUICommandsProvider
        {
            public event EventHandler CommandsChanged;
            public IEnumerable<AmfAppUICommand> GetCommands() => new AmfAppUICommand[0];
            public void Login() { }
            public void RegisterToA365() { }
            public void ConnectToWorkspace() { }
        }

        private class Visualizer : IAmfDfmViolationVisualizer
        {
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
            public ConnectionProvider(string directory) => ConnectionInfo = new AmfConnectionInfo { XLibServiceUrl = new Uri(directory) };
            public IAmfConnectionInfo ConnectionInfo { get; }
            public Task<bool> ValidateConnection() => Task.FromResult(true);
            public event EventHandler ConnectionChanged;
            public bool IsConnected => true;
        }
    }
}
