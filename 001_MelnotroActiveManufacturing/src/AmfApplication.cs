/*
 * Runs one quoting session as a chain of seven data managers; each manager's refresh operation
 * refills a value object that lives for the whole session and hands it on to the managers that
 * depend on it. The public setters store a selection in a field, then call Run. Run marks the app
 * Transitioning, awaits Refresh, ends Actual or Invalid, and then sends the change message.
 * Refresh invalidates the chain from the earliest manager it is given and refreshes the last one,
 * so the dependency wiring set up in the constructor decides what reloads. Several refresh
 * operations also read the value fields directly, which are the same objects the managers hold.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.DesignData;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.ActiveManufacturing.Dfm;
using Melnotro.ActiveManufacturing.Manufacturers;
using Melnotro.ActiveManufacturing.Mapping;
using Melnotro.ActiveManufacturing.Messages;
using Melnotro.ActiveManufacturing.Services;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Threading;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// The quoting session of one source (document): its data managers chain the manufacturers
    /// list, the selected manufacturer and its library, the design data, the template with its
    /// option sets, the quote and the DFM report. Each manager refreshes the ones it depends on
    /// first; a selection change invalidates the managers after it and refreshes the chain. Every
    /// change is announced through the container's messenger, on the session's synchronization
    /// context when one is given.
    /// </summary>
    internal class AmfApplication : IAmfApplication
    {
        private readonly IDIContainer container;
        /// <summary>
        /// When null, Send delivers messages on the calling thread; otherwise it posts them to this
        /// context.
        /// </summary>
        private readonly SynchronizationContext synchronizationContext;
        /// <summary>
        /// May be null; Send then drops every message, while state and data still change.
        /// </summary>
        private readonly IMessenger messenger;
        /// <summary>
        /// Each service here comes from TryResolve and may be null, so every use checks for it. A
        /// missing list provider gives an empty list, and a missing design provider gives empty
        /// design data. A missing factory or quote service makes the refresh throw, and a missing
        /// validator gives an empty DFM report.
        /// </summary>
        private readonly IAmfManufacturerListProvider manufacturerListProvider;
        private readonly IServiceFactory<IAmfManufacturer, AmfManufacturerInfoDto> manufacturerFactory;
        private readonly IAmfDefaultManufacturerSelector defaultManufacturerSelector;
        private readonly IAmfQuoteService quoteService;
        private readonly IAmfDesignDataProvider designDataProvider;
        private readonly IAmfDfmValidator dfmValidator;

        /// <summary>
        /// The list passed in is the manager's value: RefreshManufacturersList refills this same
        /// instance, and RefreshManufacturerData casts the dependency back to List.
        /// </summary>
        private readonly DataManager<List<AmfManufacturerInfoDto>, IReadOnlyList<AmfManufacturerInfoDto>> manufacturersList;
        private readonly DataManager<AmfManufacturerData, IAmfManufacturerData> manufacturerData;
        private readonly DataManager<AmfPcbDesignData, IAmfPcbDesignData> designData;
        /// <summary>
        /// Its refresh copies the manufacturer's templates unchanged, so the filtered list equals
        /// the full one.
        /// </summary>
        private readonly DataManager<AmfDesignSpecificManufacturerData, IAmfDesignSpecificManufacturerData> designSpecificManufacturerData;
        private readonly DataManager<AmfManufacturingTemplateData, IAmfManufacturingTemplateData> templateData;
        private readonly DataManager<AmfQuote, IAmfQuote> quote;
        private readonly DataManager<AmfDfmReport, IAmfDfmReport> dfmReport;

        // The data each manager holds; only the managers' refresh operations write them.
        private readonly AmfManufacturerData manufacturerDataValue = new AmfManufacturerData();
        private readonly AmfPcbDesignData designDataValue = new AmfPcbDesignData();
        private readonly AmfManufacturingTemplateData templateDataValue = new AmfManufacturingTemplateData();
        /// <summary>
        /// Besides the quote manager, the FabProfile getter and IsQuoteValid read this object
        /// directly.
        /// </summary>
        private readonly AmfQuote quoteValue = new AmfQuote();

        /// <summary>
        /// Written by RefreshManufacturerData; null when the manufacturer's library has no
        /// material-kind dependency or no proxy factory is registered.
        /// </summary>
        private IXLibraryReference manufacturerMaterialLibrary;
        /// <summary>
        /// A null selection means "fall back": to the default selector or the first entry for the
        /// manufacturer, to the service's proposal or the first entry for the template.
        /// </summary>
        private Guid? selectedManufacturerId;
        private Guid? selectedTemplateId;
        private Guid? selectedFabProfileId;

        public AmfApplication(IDIContainer container, IAmfSourceInfo sourceInfo, SynchronizationContext synchronizationContext, object context)
        {
            // The application's own child container: the host adds its registrations (design data provider, DFM
            // validator) through its configuration provider before anything is resolved, and disposes it.
            this.container = container = container.CreateChildContainer();
            this.synchronizationContext = synchronizationContext;
            SourceInfo = sourceInfo;
            Context = context;
            // Registered before the configuration provider runs, so services it adds or resolves
            // from the child container can get this application.
            container.Configure(config => config.RegisterInstance<IAmfApplication>(this));
            container.TryResolve<IAmfAppConfigurationProvider>()?.ConfigureAppContainer(container, context);

            messenger = container.TryResolve<IMessenger>();
            manufacturerListProvider = container.TryResolve<IAmfManufacturerListProvider>();
            manufacturerFactory = container.TryResolve<IServiceFactory<IAmfManufacturer, AmfManufacturerInfoDto>>();
            defaultManufacturerSelector = container.TryResolve<IAmfDefaultManufacturerSelector>();
            quoteService = container.TryResolve<IAmfQuoteService>();
            designDataProvider = container.TryResolve<IAmfDesignDataProvider>();
            dfmValidator = container.TryResolve<IAmfDfmValidator>();

            // Null when no design data provider is registered; the UnitPreferencesChanged handler
            // re-reads it.
            DimPreferences = designDataProvider?.GetUnitPreferences();

            // Constructing the managers only wires their refresh operations and dependencies;
            // nothing loads until a Run call, such as RecoverInvalidState, triggers a refresh.
            manufacturersList = new DataManager<List<AmfManufacturerInfoDto>, IReadOnlyList<AmfManufacturerInfoDto>>(new List<AmfManufacturerInfoDto>(), "ManufacturersList");
            manufacturersList.AddOperation(DataManager.RefreshOperationId).WithImplementation2(RefreshManufacturersList);

            manufacturerData = new DataManager<AmfManufacturerData, IAmfManufacturerData>(manufacturerDataValue, "ManufacturerData");
            // Dependencies reach the refresh method through its dictionary, keyed by manager, so
            // RefreshManufacturerData reads dependencies[manufacturersList].
            manufacturerData.AddOperation(DataManager.RefreshOperationId).WithDependencies(manufacturersList).WithImplementation2(RefreshManufacturerData);

            designData = new DataManager<AmfPcbDesignData, IAmfPcbDesignData>(designDataValue, "DesignData");
            // No dependencies: the design data is the second root of the chain, independent of the
            // manufacturer.
            designData.AddOperation(DataManager.RefreshOperationId).WithImplementation2(RefreshDesignData);

            designSpecificManufacturerData = new DataManager<AmfDesignSpecificManufacturerData, IAmfDesignSpecificManufacturerData>(new AmfDesignSpecificManufacturerData(), "DesignSpecificManufacturerData");
            // Joins the two roots, so a change of either the manufacturer or the design flows on
            // to the template, quote and DFM report.
            designSpecificManufacturerData.AddOperation(DataManager.RefreshOperationId).WithDependencies(manufacturerData, designData).WithImplementation2(RefreshDesignSpecificManufacturerData);

            templateData = new DataManager<AmfManufacturingTemplateData, IAmfManufacturingTemplateData>(templateDataValue, "ManufacturingTemplate");
            templateData.AddOperation(DataManager.RefreshOperationId).WithDependencies(designSpecificManufacturerData).WithImplementation2(RefreshTemplateData);

            quote = new DataManager<AmfQuote, IAmfQuote>(quoteValue, "Quote");
            quote.AddOperation(DataManager.RefreshOperationId).WithDependencies(templateData).WithImplementation2(RefreshQuote);

            dfmReport = new DataManager<AmfDfmReport, IAmfDfmReport>(new AmfDfmReport(), "DfmReport");
            // Last manager of the chain; Refresh ends by refreshing this one, which pulls every
            // invalidated manager before it.
            dfmReport.AddOperation(DataManager.RefreshOperationId).WithDependencies(quote).WithImplementation2(RefreshDfmReport);

            // A list change reloads the whole chain from index 0, design data excepted, and ends
            // with a ManufacturersListChangedMessage.
            if (manufacturerListProvider != null)
                manufacturerListProvider.ManufacturerListChanged += async (s, e) => await Run(() => Refresh(manufacturersList), new ManufacturersListChangedMessage(this, this));
            if (designDataProvider != null)
            {
                // Passing designData to Refresh is what lets its invalidation through the filter
                // in Refresh; the chain from the manufacturers list onward is also invalidated,
                // because designData comes after it.
                designDataProvider.PcbDesignDataChanged += async (s, e) => await Run(() => Refresh(designData), new DesignDataChangedMessage(this, this));
                // Unit changes skip Run: there is no state change and no refresh, only a new read
                // of the preferences and one message.
                designDataProvider.UnitPreferencesChanged += (s, e) =>
                {
                    DimPreferences = designDataProvider.GetUnitPreferences();
                    Send(new DimPreferencesChangedMessage(this, this));
                };
            }
        }

        #region IAmfApplication

        public IAmfSourceInfo SourceInfo { get; }

        public object Context { get; }

        public IDimPreferences DimPreferences { get; private set; }

        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public Currency Currency { get; set; }

        public IDataManager<IReadOnlyList<AmfManufacturerInfoDto>> ManufacturersListManager => manufacturersList;

        public IDataManager<IAmfManufacturerData> ManufacturerDataManager => manufacturerData;

        public IDataManager<IAmfDesignSpecificManufacturerData> DesignSpecificManufacturerDataManager => designSpecificManufacturerData;

        public IDataManager<IAmfPcbDesignData> DesignDataManager => designData;

        public IDataManager<IAmfManufacturingTemplateData> ManufacturingTemplateManager => templateData;

        public IDataManager<IAmfQuote> QuoteManager => quote;

        public IDataManager<IAmfDfmReport> DfmReportManager => dfmReport;

        /// <summary>
        /// Until SetFabProfile is called, the profile follows the latest quote rather than a user
        /// choice.
        /// </summary>
        public EAmfProfileSelectionMode FabProfileSelectionMode { get; private set; } = EAmfProfileSelectionMode.AutoFastest;

        /// <summary>
        /// In manual mode the chosen profile; otherwise the one the latest quote was made for, else
        /// the manufacturer's first.
        /// </summary>
        public IAmfFabProfile FabProfile
        {
            get
            {
                var profiles = manufacturerDataValue.FabricationProfiles;
                var wanted = FabProfileSelectionMode == EAmfProfileSelectionMode.Manual
                    ? selectedFabProfileId
                    : quoteValue.FabricationProfileId;
                // When the wanted id matches no profile, the first one is returned; null only when
                // the profile list is empty.
                return profiles.FirstOrDefault(x => x.Id == wanted) ?? profiles.FirstOrDefault();
            }
        }

        public IEnumerable<IAmfOptionSet> DesignDrivenOptionSets => templateDataValue.DesignDrivenOptionSets;

        public IXLibraryReference ManufacturerMaterialLibrary => manufacturerMaterialLibrary;

        /// <summary>
        /// Builds a new list on each call; empty rather than null when no AMF library is loaded
        /// yet.
        /// </summary>
        public IReadOnlyList<IAmfStackupTemplate> ManufacturerStackupTemplates =>
            manufacturerDataValue.AmfLibrary?.GetAllEntities().OfType<IAmfStackupTemplate>().ToList() ?? new List<IAmfStackupTemplate>();

        /// <summary>
        /// Stays Outdated until the first Run; after that it is only ever Transitioning, Actual or
        /// Invalid.
        /// </summary>
        public AmfAppState AppState { get; private set; } = AmfAppState.Outdated;

        public Exception AppInvalidReason { get; private set; }

        public string AppStateDetails { get; private set; }

        /// <summary>
        /// Both are needed: a quote whose data says valid but whose manager is still invalidated or
        /// failed counts as not valid.
        /// </summary>
        public bool IsQuoteValid => quote.State == DataManagerState.Actual && quoteValue.IsValid;

        public Task RecoverInvalidState()
        {
            // Passing both roots makes Refresh start at index 0 and also invalidate the design
            // data, so the whole session reloads.
            return Run(() => Refresh(manufacturersList, designData), new ManufacturerDataChangedMessage(this, this));
        }

        public Task SetManufacturer(Guid? manufacturerId)
        {
            // The template and profile ids belong to the previous manufacturer, so they are
            // cleared to let the new manufacturer's defaults apply; the selection mode is kept.
            selectedManufacturerId = manufacturerId;
            selectedTemplateId = null;
            selectedFabProfileId = null;
            // Starts at index 1; the design data is not in the list passed, so it is kept while
            // everything after the manufacturer reloads.
            return Run(() => Refresh(manufacturerData), new ManufacturerDataChangedMessage(this, this));
        }

        public Task SetTemplate(Guid? templateId)
        {
            selectedTemplateId = templateId;
            // Starts at the template (index 4), so the manufacturer and the filtered template list
            // are not reloaded.
            return Run(() => Refresh(templateData), new ManufacturingTemplateChangedMessage(this, this));
        }

        public Task SetFabProfile(EAmfProfileSelectionMode selectionMode, Guid? fabProfileId)
        {
            FabProfileSelectionMode = selectionMode;
            selectedFabProfileId = fabProfileId;
            // Only the quote and DFM report reload; the DFM refresh reads FabProfile, which now
            // honours the new mode and id.
            return Run(() => Refresh(quote), new FabProfileChangedMessage(this, this));
        }

        /// <summary>
        /// Sets the value on the edited option set, has the service validate the options and
        /// quotes again.
        /// </summary>
        public Task SetTemplateProperty(SetTemplatePropertyArgs args)
        {
            return Run(async () =>
            {
                var data = templateDataValue;
                // A miss throws inside Run, so the app turns Invalid with this exception as its
                // reason, and the options message is still sent.
                if (!data.EditableEntities.TryGetByKey(args.EntityId, out var entity) || !(entity is EntityBase editable))
                    throw new InvalidOperationException($"Entity {args.EntityId} is not an editable option of the template");

                // Changes the entity in place; RefreshQuote sends these same editable entities, so
                // the new value reaches the quote request.
                editable.SetPropertyValue(args.PropertyName, args.PropertyValue);
                // Runs before quoting and fills RemoteValidationResult; skipped without a
                // connected service.
                await ValidateOptions(data);
                await Refresh(quote);
            }, new ManufacturingOptionsChangedMessage(this, this));
        }

        /// <summary>
        /// Writes the manufacturer's material library, as a library file, to the destination.
        /// </summary>
        public async Task ExportMaterialLibrary(Uri destinationUri, IProgress<double> progress, CancellationToken cancellationToken = default(CancellationToken))
        {
            var source = ManufacturerMaterialLibrary ?? throw new InvalidOperationException("The manufacturer has no material library");
            // Resolve rather than TryResolve, so a missing proxy factory throws here instead of
            // returning null.
            var library = await container.Resolve<IXLibraryProxyFactory>().CreateProxy(source);
            try
            {
                // The file goes to the local path of the URI, and File.Create overwrites an
                // existing file. The stream and unit of work are closed before the finally block
                // disposes the library proxy.
                using (var unitOfWork = await library.BeginUnitOfWork(true, cancellationToken))
                using (var stream = File.Create(destinationUri.LocalPath))
                    await unitOfWork.CreateDump(stream, cancellationToken, progress);
            }
            finally
            {
                (library as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Writes each stackup of the manufacturer to "&lt;name&gt;.stackup" in the folder.
        /// </summary>
        public Task ExportStackups(string folderPath, IProgress<double> progress, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both values are read on the caller's thread before Task.Run, so a manufacturer
            // refresh during the export does not change what is written.
            var stackups = ManufacturerStackupTemplates;
            // The cast needs the AMF library to be a strong-type library; its inner Library feeds
            // every serializer.
            var library = (IStrongTypeLibrary)manufacturerDataValue.AmfLibrary;
            return Task.Run(() =>
            {
                Directory.CreateDirectory(folderPath);
                for (var i = 0; i < stackups.Count; i++)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // The name falls back to the Id when it is null, and each invalid file-name
                    // character becomes "_": "Top/Bottom" gives "Top_Bottom". Two stackups that
                    // map to the same name write one file, and the later one wins.
                    var name = string.Join("_", ((string)stackups[i].Name ?? stackups[i].Id.ToString()).Split(Path.GetInvalidFileNameChars()));
                    using (var stream = File.Create(Path.Combine(folderPath, name + ".stackup")))
                        new StackupSerializer(container, library.Library).Serialize(stream, stackups[i]);
                    // With 4 stackups this reports 0.25, 0.5, 0.75 and 1.0; an empty list reports
                    // nothing but still creates the folder.
                    progress?.Report((i + 1) / (double)stackups.Count);
                }
            }, cancellationToken);
        }

        #endregion

        /// <summary>
        /// Result of the local checks of the edited options.
        /// </summary>
        internal ValidationResult LocalValidationResult { get; } = new ValidationResult();

        /// <summary>
        /// Result of the service's validation of the edited options.
        /// </summary>
        internal ValidationResult RemoteValidationResult { get; } = new ValidationResult();

        #region Refresh operations

        private async Task<object> RefreshManufacturersList(List<AmfManufacturerInfoDto> data, IReadOnlyDictionary<DataManager, object> dependencies, CancellationToken cancellationToken)
        {
            // The await applies before ??, so a provider that returns null gives an empty list
            // too.
            var list = manufacturerListProvider == null
                ? Enumerable.Empty<AmfManufacturerInfoDto>()
                : await manufacturerListProvider.Get() ?? Enumerable.Empty<AmfManufacturerInfoDto>();
            // Refilling the same instance keeps it as the manager's value, so holders of
            // ManufacturersListManager see the new contents.
            data.Clear();
            data.AddRange(list);
            return data;
        }

        /// <summary>
        /// The chosen manufacturer, else the default one, else the first of the list.
        /// </summary>
        private async Task<object> RefreshManufacturerData(AmfManufacturerData data, IReadOnlyDictionary<DataManager, object> dependencies, CancellationToken cancellationToken)
        {
            var list = (List<AmfManufacturerInfoDto>)dependencies[manufacturersList];
            var wanted = selectedManufacturerId ?? defaultManufacturerSelector?.ManufacturerId;
            // A selected id that is no longer listed, for example after the list changed, falls
            // back to the first entry; an empty list throws and leaves the app Invalid.
            var info = list.FirstOrDefault(x => x.Id == wanted) ?? list.FirstOrDefault()
                       ?? throw new InvalidOperationException("No manufacturer is available");
            if (manufacturerFactory == null)
                throw new InvalidOperationException("No manufacturer factory is registered");

            var manufacturer = await manufacturerFactory.Create(info);
            data.ManufacturerInfo = manufacturer.ManufacturerInfo ?? info;
            data.AmfLibrary = manufacturer.AmfLibrary;
            // Runs before the templates are copied, so a failing lookup fails the whole
            // manufacturer refresh and leaves the old templates in place.
            manufacturerMaterialLibrary = await FindMaterialLibrary(manufacturer.AmfLibrary);
            data.ManufacturingTemplates.Clear();
            data.ManufacturingTemplates.AddRange(manufacturer.AmfLibrary.GetTemplates());
            data.FabricationProfiles.Clear();
            data.FabricationProfiles.AddRange(manufacturer.AmfLibrary.GetFabProfiles());
            // A new adapter is created and initialized with this application on every manufacturer
            // refresh; null when no assembly or no adapter class exists.
            data.Adapter = CreateAdapter(manufacturer.AdapterAssembly);
            if (data.Adapter != null)
                await data.Adapter.Initialize(this);
            return data;
        }

        /// <summary>
        /// The manufacturer's material library: the library its manufacturing library depends on that is
        /// of the material kind, in the directory the manufacturing library was read from.
        /// </summary>
        private async Task<IXLibraryReference> FindMaterialLibrary(IAmfLibrary amfLibrary)
        {
            var libraries = container.TryResolve<IXLibraryProxyFactory>();
            // Only the first source of the library's data source is used; its URI is also the base
            // for the dependency URIs.
            var source = (amfLibrary?.Library as IXLibraryDataSource)?.Sources.FirstOrDefault()?.LibraryReference;
            if (libraries == null || source == null)
                return null;

            List<Data.XLibraries.DataContracts.LibraryDependencyDto> dependencies;
            var amf = await libraries.CreateProxy(source);
            // The dependency list is copied out before the proxy and unit of work are disposed, so
            // the loop below opens each library on its own.
            using (amf as IDisposable)
            using (var unitOfWork = await amf.BeginUnitOfWork(true))
                dependencies = unitOfWork.Dependencies.Items.ToList();

            // Schema-only dependencies are skipped; the first remaining library whose kind is the
            // material kind wins, and later ones are not opened.
            foreach (var dependency in dependencies.Where(x => !x.IsSchemaOnly))
            {
                var reference = new XLibraryReference
                {
                    Id = dependency.RefLibraryId,
                    Name = dependency.NameHint,
                    Uri = new Uri(source.Uri, dependency.RefLibraryId.ToString()),
                    IsReadOnly = true
                };
                var library = await libraries.CreateProxy(reference);
                using (library as IDisposable)
                {
                    // Returning inside the using still disposes this proxy; only the reference,
                    // now carrying the kind, leaves the method.
                    if (library.KindId == XLibConstants.MaterialLibraryKindId)
                    {
                        reference.KindId = library.KindId;
                        return reference;
                    }
                }
            }
            return null;
        }

        private static IAmfClientSideManufacturerAdapter CreateAdapter(Assembly adapterAssembly)
        {
            // Takes the first concrete class implementing the adapter interface;
            // Activator.CreateInstance needs it to have a public parameterless constructor.
            var adapterType = adapterAssembly?.GetTypes()
                .FirstOrDefault(x => x.IsClass && !x.IsAbstract && typeof(IAmfClientSideManufacturerAdapter).IsAssignableFrom(x));
            return adapterType == null ? null : (IAmfClientSideManufacturerAdapter)Activator.CreateInstance(adapterType);
        }

        private async Task<object> RefreshDesignData(AmfPcbDesignData data, IReadOnlyDictionary<DataManager, object> dependencies, CancellationToken cancellationToken)
        {
            // Without a provider the design name becomes null and both lists stay empty.
            var pcbDesignData = designDataProvider == null ? null : await designDataProvider.GetPcbDesignData(cancellationToken);
            data.DesignName = pcbDesignData?.DesignName;
            data.DesignData.Clear();
            data.DesignDataDto.Clear();
            if (pcbDesignData != null)
            {
                data.DesignData.AddRange(pcbDesignData.DesignData ?? Enumerable.Empty<IEntity>());
                data.DesignDataDto.AddRange(pcbDesignData.DesignDataDto ?? Enumerable.Empty<Data.XLibraries.DataContracts.EntityDto>());
            }
            return data;
        }

        private Task<object> RefreshDesignSpecificManufacturerData(AmfDesignSpecificManufacturerData data, IReadOnlyDictionary<DataManager, object> dependencies, CancellationToken cancellationToken)
        {
            // The same object as manufacturerDataValue, so its templates are those of the latest
            // manufacturer refresh.
            var manufacturer = (AmfManufacturerData)dependencies[manufacturerData];
            data.FilteredManufacturingTemplates.Clear();
            data.FilteredManufacturingTemplates.AddRange(manufacturer.ManufacturingTemplates);
            return Task.FromResult<object>(data);
        }

        /// <summary>
        /// The chosen template, else the one the service proposes for the design, else the first.
        /// Its options are the service's defaults for the design; design-driven option sets take
        /// the place of the default set of the same type. The edited copies are the template's
        /// editable entities.
        /// </summary>
        private async Task<object> RefreshTemplateData(AmfManufacturingTemplateData data, IReadOnlyDictionary<DataManager, object> dependencies, CancellationToken cancellationToken)
        {
            var templates = ((AmfDesignSpecificManufacturerData)dependencies[designSpecificManufacturerData]).FilteredManufacturingTemplates;
            var manufacturer = manufacturerDataValue;
            var library = manufacturer.AmfLibrary;

            // Everything is cleared before the service call, so a failing request leaves the
            // template data empty rather than stale.
            data.OptionSets.Clear();
            data.DefaultOptionSets.Clear();
            data.DesignDrivenOptionSets.Clear();
            data.InitialOptionSets.Clear();
            data.EditableEntities.Clear();

            AmfDefaultOptionsResponseDto defaults = null;
            // When there is no connection, defaults stays null: the template still falls back to
            // the selection or the first one, but no option sets are added, so EditableEntities
            // stays empty.
            if (quoteService != null && quoteService.IsConnected)
            {
                defaults = await quoteService.RequestDefaultPcbFabOptionSet(new AmfDefaultOptionsRequestDto
                {
                    ManufacturerId = manufacturer.ManufacturerId.Value,
                    Options = designDataValue.DesignDataDto.ToList()
                }, cancellationToken);
            }

            // For example, with no selection and a service proposal matching a template, that
            // template is used; an unknown id gives the first; an empty list gives null.
            var wanted = selectedTemplateId ?? defaults?.ManufacturingTemplateId;
            data.Template = templates.FirstOrDefault(x => x.Id == wanted) ?? templates.FirstOrDefault();

            if (defaults != null)
            {
                data.DefaultOptionSets.AddRange(library.ConvertToStrongTyped<AmfOptionSet>(defaults.DefaultPcbFabOptions ?? Enumerable.Empty<Data.XLibraries.DataContracts.EntityDto>(), true));
                data.DesignDrivenOptionSets.AddRange(library.ConvertToStrongTyped<AmfOptionSet>(defaults.DesignDrivenPcbFabOptions ?? Enumerable.Empty<Data.XLibraries.DataContracts.EntityDto>(), true));
            }

            // Keys are type names, or the TypeId text when Type is null. Design-driven sets come
            // after the defaults in the concatenation, so for a shared key such as "PcbFab" the
            // design-driven set overwrites the default one.
            foreach (var optionSet in data.DefaultOptionSets.Concat(data.DesignDrivenOptionSets))
                data.OptionSets[optionSet.Type?.TypeName ?? optionSet.TypeId.ToString()] = optionSet;
            // InitialOptionSets and EditableEntities receive the same option set objects from
            // OptionSets, so an in-place edit shows in all three.
            data.InitialOptionSets.AddRange(data.OptionSets.Values);
            foreach (var optionSet in data.OptionSets.Values)
                data.EditableEntities.Add(optionSet);

            // The provider and editor are rebuilt over the new editable entities on each template
            // refresh; RefreshQuote and ValidateOptions pass this provider to the mapper.
            data.EntityProvider = new AmfTemplateEntityProvider(library, data.EditableEntities);
            data.EntityEditor = new AmfTemplateEntityEditor(this, data.EntityProvider);
            return data;
        }

        private async Task<object> RefreshQuote(AmfQuote data, IReadOnlyDictionary<DataManager, object> dependencies, CancellationToken cancellationToken)
        {
            var template = (AmfManufacturingTemplateData)dependencies[templateData];
            var manufacturer = manufacturerDataValue;
            // Quoting needs a connected service; the exception fails the refresh, and Run reports
            // it as the Invalid reason.
            if (quoteService == null || !quoteService.IsConnected)
                throw new InvalidOperationException("The quoting service is not connected");

            // The options are the editable entities' current values, so edits from
            // SetTemplateProperty are quoted. SaveQuote is false, so the request does not ask the
            // service to store the quote.
            var quoteDto = await quoteService.RequestQuote(new AmfQuoteRequestDto
            {
                ManufacturerId = manufacturer.ManufacturerId.Value,
                Title = designDataValue.DesignName,
                Options = template.EditableEntities.Select(x => x.ToDto()).ToList(),
                SaveQuote = false
            }, cancellationToken);

            // Maps into the same quoteValue object, whose fields the FabProfile getter and
            // IsQuoteValid read.
            Mappers.QuotingServiceMapper.MapWithContext(quoteDto, data, new QuotingServiceMapperContext
            {
                AmfLibrary = manufacturer.AmfLibrary,
                EntityProvider = template.EntityProvider
            });
            return data;
        }

        private async Task<object> RefreshDfmReport(AmfDfmReport data, IReadOnlyDictionary<DataManager, object> dependencies, CancellationToken cancellationToken)
        {
            // The DFM report depends on the quote, so in automatic modes FabProfile here already
            // reflects the profile of the quote just refreshed.
            var profile = FabProfile;
            data.Violations.Clear();
            // Guid.Empty marks a report made without any profile.
            data.FabricationProfileId = profile?.Id ?? Guid.Empty;
            if (dfmValidator != null && profile != null)
            {
                // The first option set implementing the check options, or null when none does; it
                // is passed to the validator as found.
                var options = templateDataValue.OptionSets.Values.OfType<IAmfDfmCheckOptions>().FirstOrDefault();
                data.Violations.AddRange(await dfmValidator.Validate(profile, options));
            }
            // With no validator or no profile, no violations are added, so the report counts as
            // passed.
            data.IsPassed = data.Violations.Count == 0;
            return data;
        }

        private async Task ValidateOptions(AmfManufacturingTemplateData data)
        {
            // Returns quietly without a connection, leaving RemoteValidationResult as the last
            // validation left it.
            if (quoteService == null || !quoteService.IsConnected)
                return;

            var response = await quoteService.ValidatePcbFabOptionSet(new AmfValidateOptionsRequestDto
            {
                ManufacturerId = manufacturerDataValue.ManufacturerId.Value,
                Options = data.EditableEntities.Select(x => x.ToDto()).ToList()
            });
            Mappers.QuotingServiceMapper.MapWithContext(response, RemoteValidationResult, new QuotingServiceMapperContext
            {
                AmfLibrary = manufacturerDataValue.AmfLibrary,
                EntityProvider = data.EntityProvider
            });
        }

        #endregion

        #region State

        /// <summary>
        /// Invalidates the given managers and every manager after them, then refreshes the chain
        /// up to the DFM report.
        /// </summary>
        private async Task Refresh(params DataManager[] from)
        {
            // The fixed order gives each manager's position: list 0, manufacturer 1, design 2,
            // filtered templates 3, template 4, quote 5, DFM 6.
            var chain = new DataManager[] { manufacturersList, manufacturerData, designData, designSpecificManufacturerData, templateData, quote, dfmReport };
            // The earliest position among those given; an empty argument list makes Min throw, so
            // callers pass at least one manager.
            var first = from.Min(x => Array.IndexOf(chain, x));
            // Everything from that position on is invalidated except the design data, unless it
            // was passed: SetManufacturer (from 1) keeps it, RecoverInvalidState (from 0 with
            // designData) reloads it.
            foreach (var manager in chain.Skip(first).Where(x => x != designData || from.Contains(designData)))
                await manager.Invalidate(false);
            // Refreshing the last manager pulls every invalidated manager before it, in dependency
            // order.
            await dfmReport.Refresh();
        }

        /// <summary>
        /// Runs a change with the app transitioning, then Actual, or Invalid with the reason; the
        /// change's message and the state messages are sent.
        /// </summary>
        private async Task Run(Func<Task> change, AmfAppMessageBase changedMessage)
        {
            // Exceptions never leave Run: the returned task completes normally and callers learn
            // of failure only through AppState and AppInvalidReason.
            SetAppState(AmfAppState.Transitioning, null);
            try
            {
                await change();
                SetAppState(AmfAppState.Actual, null);
            }
            catch (Exception e)
            {
                SetAppState(AmfAppState.Invalid, e);
            }
            // Sent after the state messages, whether the change succeeded or failed.
            Send(changedMessage);
        }

        /// <summary>
        /// Each call sends both messages, even when the state and reason did not change; a null
        /// reason clears the details.
        /// </summary>
        private void SetAppState(AmfAppState state, Exception reason)
        {
            AppState = state;
            AppInvalidReason = reason;
            AppStateDetails = reason?.Message;
            Send(new AppStateChangedMessage(this, this));
            Send(new AppStateDetailsChangedMessage(this, this));
        }

        private void Send(IMessage message)
        {
            if (messenger == null)
                return;
            if (synchronizationContext == null)
                messenger.Send(message);
            else
                synchronizationContext.Post(_ => messenger.Send(message), null);
        }

        #endregion
    }
}
