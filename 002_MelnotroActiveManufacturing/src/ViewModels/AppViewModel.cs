/*
 * Mirrors the state and data of one IAmfApplication into bindable properties and observable lists
 * for a WPF panel, and turns user actions into calls back to that application. Data comes in two
 * ways. A full UpdateFromSourceCoreAsync refreshes app state first and then loads manufacturers,
 * template data, quote and DFM report in order. Messenger messages for this App are marshalled to
 * the sync context, and each one runs its matching Update…FromSource method. Selections of
 * template and fab profile go back through UpdateSourceAsync. Every state change re-queries
 * command CanExecute through UpdateCommandsState, and OnVieModeChanged rebuilds the grouped lists
 * and the impacts sort after a quote update or a view mode switch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Melnotro.ActiveManufacturing.Connections;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Dfm;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.ActiveManufacturing.Messages;
using static Melnotro.ActiveManufacturing.Mapping.Mappers;
using Melnotro.ActiveManufacturing.Settings;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Manufacturing.App.UI.Common.Services;
using Melnotro.Infrastructure.Settings;
using Melnotro.Infrastructure.Threading;
using Melnotro.Infrastructure.Threading.Tasks;
using Melnotro.Infrastructure.Wpf;
using Melnotro.Infrastructure.Wpf.Commands;
using Melnotro.Infrastructure.Wpf.Windows;
using Melnotro.Infrastructure.Wpf.Implementation;
using Melnotro.Infrastructure.Interactivity;
using Melnotro.Infrastructure.Interactivity.FileDialogs;
using Melnotro.Infrastructure.Globalization;
using Melnotro.ActiveManufacturing.Mapping;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.ViewModels
{
    public class AppViewModel : ViewModelAsyncBase
    {
        #region Fields

        public ObservableList<AmfManufacturerInfoDto> Manufacturers { get; } = new ObservableList<AmfManufacturerInfoDto>();
        public ObservableList<IAmfTemplate> Templates { get; } = new ObservableList<IAmfTemplate>();
        public ObservableDictionary<string, IAmfOptionSet> OptionSets { get; } = new ObservableDictionary<string, IAmfOptionSet>();
        public ObservableList<FabProfileItemViewModel> FabProfiles { get; } = new ObservableList<FabProfileItemViewModel>();
        /// <summary>
        /// The flat lists hold mapped source data. The GroupViewModel lists beside them are derived
        /// and are only rebuilt by OnVieModeChanged, so code that changes a flat list must call
        /// OnVieModeChanged to keep the groups in step.
        /// </summary>
        public ObservableList<EstimationViewModel> Estimations { get; } = new ObservableList<EstimationViewModel>();
        public ObservableList<GroupViewModel<EstimationViewModel>> EstimationGroups { get; } = new ObservableList<GroupViewModel<EstimationViewModel>>();
        public ObservableList<ImpactViewModel> Impacts { get; } = new ObservableList<ImpactViewModel>();
        public ObservableList<GroupViewModel<ImpactViewModel>> ImpactGroups { get; } = new ObservableList<GroupViewModel<ImpactViewModel>>();
        public ObservableList<DfmViolationViewModel> DfmViolations { get; } = new ObservableList<DfmViolationViewModel>();
        public ObservableList<GroupViewModel<DfmViolationViewModel>> DfmViolationGroups { get; } = new ObservableList<GroupViewModel<DfmViolationViewModel>>();

        /// <summary>
        /// All commands are created once in the constructor. Those built with a CanExecute delegate
        /// are re-queried by UpdateCommandsState whenever a property they read changes.
        /// </summary>
        private readonly SimpleCommand loginCommand;
        private readonly SimpleCommand registerCommand;
        private readonly SimpleCommand connectToWorkspaceCommand;
        private readonly SimpleCommand showPcbQuantityCommand;
        private readonly SimpleCommand resetOptionsToDefaultCommand;
        private readonly SimpleCommand refreshQuoteCommand;
        private readonly SimpleCommand refreshOptionsCommand;
        private readonly SimpleCommand recoverInvalidStateCommand;
        private readonly SimpleCommand exportMaterialsCommand;
        private readonly SimpleCommand exportStackupsCommand;
        private readonly RelayCommand<DfmViolationViewModel> showDfmViolationCommand;

        /// <summary>
        /// These two fixed instances are placed ahead of the manual profiles each time FabProfiles
        /// is rebuilt, so the list starts with AutoFastest and then AutoCheapest. Their FabProfile
        /// is null, so selecting one sends a null profile id to App.SetFabProfile.
        /// </summary>
        private readonly FabProfileItemViewModel[] autoFabProfileItems =
        {
            new FabProfileItemViewModel(EAmfProfileSelectionMode.AutoFastest, null),
            new FabProfileItemViewModel(EAmfProfileSelectionMode.AutoCheapest, null)
        };

        private IAmfUIElement optionsLayout;
        /// <summary>
        /// These three fields are filled together by UpdateAppCommands. The first holds the
        /// provider's first command, the second holds the remaining commands, and the third holds
        /// the first of those remaining commands.
        /// </summary>
        private AmfAppUICommand defaultCommand;
        private IEnumerable<AmfAppUICommand> extraCommands;
        private AmfAppUICommand firstExtraCommand;

        private IDimPreferences dimPreferences;

        private bool hasQuoteData;
        private bool isQuoteValid;
        private string quoteInvalidReason;

        #endregion

        #region Constructors

        /// <summary>
        /// The application, connection provider and commands provider are taken with Resolve. The
        /// DFM violation visualizer is taken with TryResolve and may be null, which
        /// CanShowDfmViolation checks before ShowDfmViolation can run.
        /// </summary>
        public AppViewModel(IDIContainer container) : base(container)
        {
            Container = container;
            App = container.Resolve<IAmfApplication>();
            ConnectionProvider = container.Resolve<IAmfConnectionProvider>();
            AppCommandsProvider = container.Resolve<IAmfAppUICommandsProvider>();
            DfmViolationVisualizer = container.TryResolve<IAmfDfmViolationVisualizer>();

            loginCommand = new SimpleCommand(Login);
            registerCommand = new SimpleCommand(RegisterToA365);
            connectToWorkspaceCommand = new SimpleCommand(ConnectToWorkspace);
            showPcbQuantityCommand = new SimpleCommand(ShowQuantity);
            resetOptionsToDefaultCommand = new SimpleCommand(ResetOptionsToDefault, CanResetOptionsToDefault);
            refreshQuoteCommand = new SimpleCommand(RefreshQuote, CanRefreshQuote);
            refreshOptionsCommand = new SimpleCommand(RefreshOptions, CanRefreshOptions);
            recoverInvalidStateCommand = new SimpleCommand(RecoverInvalidState, CanRecoverInvalidState);
            exportMaterialsCommand = new SimpleCommand(ExportMaterials, CanExportMaterials);
            exportStackupsCommand = new SimpleCommand(ExportStackups, CanExportStackups);
            showDfmViolationCommand = new RelayCommand<DfmViolationViewModel>(ShowDfmViolation, CanShowDfmViolation);

            // Falls back to automatic unit preferences when the application gives none. A later
            // DimPreferencesChangedMessage copies App.DimPreferences as it is, null included.
            DimPreferences = App.DimPreferences ?? Melnotro.Data.Dimensional.DimPreferences.CreateAutoUnitPreferences();

            // The views wrap the same list instances, so they see the items that SynchronizeWith
            // adds or removes. Their group and sort descriptions are added later by
            // OnVieModeChanged.
            EstimationsView = new ListCollectionView(Estimations);

            ImpactsView = new ListCollectionViewEx(Impacts);

            DfmViolationsView = new ListCollectionViewEx(DfmViolations);

            // The commands are read once before subscribing, so the bound command properties are
            // filled from the start. The handler is removed again in DisposeCore.
            UpdateAppCommands();
            AppCommandsProvider.CommandsChanged += AppCommandsProvider_CommandsChanged;
        }

        /// <summary>
        /// Example: the provider returns [A, B, C], which gives DefaultCommand A, ExtraCommands [B,
        /// C] and FirstExtraCommand B. An empty result gives null, an empty list and null, and
        /// HasExtraCommands becomes false. ToList takes a snapshot, so HasExtraCommands never
        /// enumerates the provider's sequence again.
        /// </summary>
        private void UpdateAppCommands()
        {
            var appCommands = AppCommandsProvider.GetCommands();

            DefaultCommand = appCommands.FirstOrDefault();
            ExtraCommands = appCommands.Skip(1).ToList();
            FirstExtraCommand = ExtraCommands.FirstOrDefault();
        }

        protected override void InitializeCore()
        {
            base.InitializeCore();

            // Every data state starts as Outdated until the first update from source replaces it.
            ManufacturerDataState = DataManagerState.Outdated;
            ManufacturingTemplateState = DataManagerState.Outdated;
            DesignDataState = DataManagerState.Outdated;
            QuoteState = DataManagerState.Outdated;
            // AppState starts as Actual, so the state checks in CanRefreshQuote and
            // IsNotTransitioning can pass before the first source update writes the real state.
            AppState = AmfAppState.Actual;

            // Writes the field directly, so ViewMode's change action does not run.
            // OnVieModeChanged is then called by hand, which sets up the group lists, group
            // descriptions and impacts sort for the initial Cost mode.
            viewMode = ViewMode.Cost;
            OnVieModeChanged();
        }

        protected override void DisposeCore()
        {
            // Pairs with the subscription made in the constructor. Without this, the provider's
            // event would keep a reference to this view model and keep calling UpdateAppCommands
            // after disposal.
            AppCommandsProvider.CommandsChanged -= AppCommandsProvider_CommandsChanged;
        }

        private void AppCommandsProvider_CommandsChanged(object sender, EventArgs e)
        {
            UpdateAppCommands();
        }
        #endregion

        #region Commands

        public ICommand LoginCommand => loginCommand;

        public ICommand RegisterCommand => registerCommand;

        public ICommand ConnectToWorkspaceCommand => connectToWorkspaceCommand;

        public ICommand ShowPcbQuantityCommand => showPcbQuantityCommand;

        public ICommand ResetOptionsToDefaultCommand => resetOptionsToDefaultCommand;

        public ICommand RefreshQuoteCommand => refreshQuoteCommand;

        public ICommand RefreshOptionsCommand => refreshOptionsCommand;

        public ICommand RecoverInvalidStateCommand => recoverInvalidStateCommand;

        public ICommand ExportMaterialsCommand => exportMaterialsCommand;

        public ICommand ExportStackupsCommand => exportStackupsCommand;

        public ICommand ShowDfmViolationCommand => showDfmViolationCommand;

        #endregion

        #region AppUI properties

        public IDIContainer Container { get; }

        public IAmfApplication App { get; }

        private IAmfConnectionProvider ConnectionProvider { get; }

        private IAmfAppUICommandsProvider AppCommandsProvider { get; }

        internal IAmfDfmViolationVisualizer DfmViolationVisualizer { get; }

        #endregion

        #region Settings

        protected override Type RequiredSettingsType => typeof(AmfPanelSettings);

        protected override object CreateDefaultSettings() => new AmfPanelSettings();

        /// <summary>
        /// The base class holds the settings as object. RequiredSettingsType and
        /// CreateDefaultSettings name AmfPanelSettings, and this cast would throw
        /// InvalidCastException if the base held an instance of another type.
        /// </summary>
        public AmfPanelSettings Settings => (AmfPanelSettings)base.Settings;

        #endregion

        #region Property OptionsLayout

        public IAmfUIElement OptionsLayout
        {
            get { return optionsLayout; }
            set { Set(ref optionsLayout, value); }
        }

        #endregion

        #region Property EstimationsView

        public ListCollectionView EstimationsView { get; }

        #endregion

        #region Property ImpactsView

        public ListCollectionView ImpactsView { get; }

        #endregion

        #region Property DfmViolationsView

        public ListCollectionViewEx DfmViolationsView { get; }

        #endregion

        #region Source Updates

        protected override bool NeedResyncAfterSourceUpdate()
        {
            // No additional resyncs will not be performed after
            // the source update to keep a bit smoother user experience.
            return false;
        }

        protected override void OnSettingsSourceUpdated(ISettingsDataSource settingsDataSource)
        {
            base.OnSettingsSourceUpdated(settingsDataSource);

            // Side panel visibility combines the stored setting with IsConnected, so it is
            // recomputed whenever the settings source changes.
            UpdateIsSidePanelVisible();

            // Settings are saved in real-time when those are changed by the user via setting binders.
            settingsDataSource.CommitChanges();
        }

        protected override void OnSettingsInstanceChanged()
        {
            base.OnSettingsInstanceChanged();

            // Settings can be null after an instance change. UpdateIsSidePanelVisible reads
            // Settings.IsSidePanelVisible and would throw on null.
            if (Settings != null)
            {
                UpdateIsSidePanelVisible();
            }
        }

        #endregion

        #region Property DefaultCommand

        public AmfAppUICommand DefaultCommand
        {
            get { return defaultCommand; }
            set { Set(ref defaultCommand, value); }
        }

        #endregion

        #region Property HasExtraCommands

        public bool HasExtraCommands
        {
            // This property is derived and has no field; the ExtraCommands setter raises its
            // notification. ExtraCommands is assigned in the constructor before any binding can
            // read it, because Any on a null sequence throws.
            get { return ExtraCommands.Any(); }
        }

        #endregion

        #region Property ExtraCommands

        public IEnumerable<AmfAppUICommand> ExtraCommands
        {
            get { return extraCommands; }
            set
            {
                // HasExtraCommands is notified only when Set reports an actual change, because its
                // value comes from this list.
                if (Set(ref extraCommands, value, nameof(ExtraCommands)))
                    OnPropertyChanged(nameof(HasExtraCommands));
            }
        }
        #endregion

        #region Property FirstExtraCommand

        public AmfAppUICommand FirstExtraCommand
        {
            get { return firstExtraCommand; }
            set { Set(ref firstExtraCommand, value); }
        }

        #endregion

        #region Property DimPreferences

        public IDimPreferences DimPreferences
        {
            get { return dimPreferences; }
            set { Set(ref dimPreferences, value); }
        }

        #endregion

        #region Property HasQuoteData

        public bool HasQuoteData
        {
            get { return hasQuoteData; }
            set { Set(ref hasQuoteData, value); }
        }

        #endregion

        #region Property IsQuoteValid

        public bool IsQuoteValid
        {
            get { return isQuoteValid; }
            set { Set(ref isQuoteValid, value); }
        }

        #endregion

        #region Property QuoteInvalidReason

        public string QuoteInvalidReason
        {
            get { return quoteInvalidReason; }
            set { Set(ref quoteInvalidReason, value); }
        }

        #endregion

        #region Property ManufacturersListState & ManufacturersListPrevState

        private DataManagerState manufacturersListState;

        public DataManagerState ManufacturersListState
        {
            get { return manufacturersListState; }
            // Every data-state property follows the same pattern. SetAndNotify stores the new
            // value, raises the notification and then runs UpdateCommandsState, so commands that
            // depend on that state re-evaluate.
            set { SetAndNotify(ref manufacturersListState, value, changedAction: OnManufacturersListStateChanged); }
        }

        /// <summary>
        /// The PrevState properties raise no notification. UpdateAppStateFromSource writes each one
        /// just before its state, so a binding refreshed by the state's notification reads the
        /// matching previous value.
        /// </summary>
        public DataManagerState ManufacturersListPrevState { get; private set; }

        private void OnManufacturersListStateChanged()
        {
            UpdateCommandsState();
        }

        #endregion

        #region Property ManufacturerDataState & ManufacturerDataPrevState

        private DataManagerState manufacturerDataState;

        public DataManagerState ManufacturerDataState
        {
            get { return manufacturerDataState; }
            set { SetAndNotify(ref manufacturerDataState, value, changedAction: OnManufacturerDataStateChanged); }
        }

        public DataManagerState ManufacturerDataPrevState { get; private set; }

        private void OnManufacturerDataStateChanged()
        {
            UpdateCommandsState();
        }

        #endregion

        #region Property ManufacturingTemplateState & ManufacturingTemplatePrevState

        private DataManagerState manufacturingTemplateState;

        public DataManagerState ManufacturingTemplateState
        {
            get { return manufacturingTemplateState; }
            set { SetAndNotify(ref manufacturingTemplateState, value, changedAction: OnManufacturingTemplateStateChanged); }
        }

        public DataManagerState ManufacturingTemplatePrevState { get; private set; }

        private void OnManufacturingTemplateStateChanged()
        {
            UpdateCommandsState();
        }

        #endregion

        #region Property DesignDataState & DesignDataPrevState

        private DataManagerState designDataState;

        public DataManagerState DesignDataState
        {
            get { return designDataState; }
            set { SetAndNotify(ref designDataState, value, changedAction: OnDesignDataStateChanged); }
        }

        public DataManagerState DesignDataPrevState { get; private set; }

        private void OnDesignDataStateChanged()
        {
            UpdateCommandsState();
        }

        #endregion

        #region Property QuoteState & QuotePrevState

        private DataManagerState quoteState;

        public DataManagerState QuoteState
        {
            get { return quoteState; }
            set { SetAndNotify(ref quoteState, value, changedAction: OnQuoteStateChanged); }
        }

        public DataManagerState QuotePrevState { get; private set; }

        private void OnQuoteStateChanged()
        {
            UpdateCommandsState();
        }

        #endregion

        #region Property DfmRulesState & DfmRulesStatePrevState

        private DataManagerState dfmRulesState;

        public DataManagerState DfmRulesState
        {
            get { return dfmRulesState; }
            set { SetAndNotify(ref dfmRulesState, value, changedAction: OnDfmRulesStateChanged); }
        }

        public DataManagerState DfmRulesStatePrevState { get; private set; }

        private void OnDfmRulesStateChanged()
        {
            UpdateCommandsState();
        }

        #endregion

        #region Property DfmReportState & DfmReportPrevState

        private DataManagerState dfmReportState;

        public DataManagerState DfmReportState
        {
            get { return dfmReportState; }
            set { SetAndNotify(ref dfmReportState, value, changedAction: OnDfmReportStateChanged); }
        }

        public DataManagerState DfmReportPrevState { get; private set; }

        private void OnDfmReportStateChanged()
        {
            UpdateCommandsState();
        }

        #endregion

        #region Property AppState

        private AmfAppState appState;

        public AmfAppState AppState
        {
            get { return appState; }
            set { SetAndNotify(ref appState, value, changedAction: OnAppStateChanged); }
        }

        private void OnAppStateChanged()
        {
            // IsNotTransitioning is computed from AppState, so its notification has to be raised
            // here by hand. UpdateCommandsState follows because the reset, refresh, recover and
            // export checks all read AppState.
            OnPropertyChanged(nameof(IsNotTransitioning));
            UpdateCommandsState();
        }
        #endregion

        #region Property AppStateDetails

        private string appStateDetails;

        public string AppStateDetails
        {
            get { return appStateDetails; }
            set { SetAndNotify(ref appStateDetails, value, changedAction: OnAppStateDetailsChanged); }
        }
        private void OnAppStateDetailsChanged()
        {
        }
        #endregion

        #region Property IsConnected

        private bool isConnected;

        public bool IsConnected
        {
            get { return isConnected; }
            set { SetAndNotify(ref isConnected, value, changedAction: OnIsConnectedChanged); }
        }

        #endregion

        #region Property IsSidePanelVisible

        private bool isSidePanelVisible;

        public bool IsSidePanelVisible
        {
            get { return isSidePanelVisible; }
            set { Set(ref isSidePanelVisible, value); }
        }
        #endregion

        #region Property LoginRequired

        private bool loginRequired;

        public bool LoginRequired
        {
            get { return loginRequired; }
            set { Set(ref loginRequired, value); }
        }

        #endregion

        #region Property ConnectToWorkspaceRequired

        private bool connectToWorkspaceRequired;

        public bool ConnectToWorkspaceRequired
        {
            get { return connectToWorkspaceRequired; }
            set { Set(ref connectToWorkspaceRequired, value); }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Re-queries every command that has a CanExecute check.
        /// </summary>
        private void UpdateCommandsState()
        {
            showPcbQuantityCommand.RaiseCanExecuteChanged();
            refreshOptionsCommand.RaiseCanExecuteChanged();
            resetOptionsToDefaultCommand.RaiseCanExecuteChanged();
            refreshQuoteCommand.RaiseCanExecuteChanged();
            recoverInvalidStateCommand.RaiseCanExecuteChanged();
            exportMaterialsCommand.RaiseCanExecuteChanged();
            exportStackupsCommand.RaiseCanExecuteChanged();
            showDfmViolationCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// True for Actual, Invalid and every other state except Transitioning.
        /// </summary>
        public bool IsNotTransitioning => AppState != AmfAppState.Transitioning;

        private void OnIsConnectedChanged()
        {
            // The side panel is shown only while connected, and CanRefreshQuote and
            // CanRefreshOptions need IsConnected, so both are re-evaluated here.
            UpdateIsSidePanelVisible();
            UpdateCommandsState();
        }

        private void UpdateIsSidePanelVisible()
        {
            // Example: the setting is true but the panel is disconnected, which gives false. Both
            // values must be true for the panel to show.
            IsSidePanelVisible = Settings.IsSidePanelVisible && IsConnected;
        }
        #endregion

        #region Property Library

        private IAmfLibrary amfLibrary;

        public IAmfLibrary AmfLibrary
        {
            get { return amfLibrary; }
            private set { Set(ref amfLibrary, value); }
        }

        #endregion

        #region Property Adapter
        private IAmfClientSideManufacturerAdapter adapter;

        public IAmfClientSideManufacturerAdapter Adapter
        {
            get { return adapter; }
            private set { Set(ref adapter, value); }
        }
        #endregion

        #region Property SelectedTemplate & SelectedTemplateObj

        private IAmfTemplate selectedTemplate;

        public IAmfTemplate SelectedTemplate
        {
            get { return selectedTemplate; }
            set { SetAndNotify(ref selectedTemplate, value, changedAction: OnSelectedTemplateChanged); }
        }

        public object SelectedTemplateObj
        {
            get { return SelectedTemplate; }
            // This object-typed property exists for bindings. A value that is not an IAmfTemplate
            // throws InvalidCastException, while null clears the selection.
            set { SelectedTemplate = (IAmfTemplate)value; }
        }

        private async void OnSelectedTemplateChanged()
        {
            // A null template sends a null id. As an async void change action, this does not block
            // the setter that triggered it.
            await UpdateSourceAsync("Set Manufacturing Template",
                () => App.SetTemplate(SelectedTemplate?.Id));
        }

        #endregion

        #region Property SelectedFabProfile & SelectedFabProfileObj

        private FabProfileItemViewModel selectedFabProfile;

        public FabProfileItemViewModel SelectedFabProfile
        {
            get { return selectedFabProfile; }
            set { SetAndNotify(ref selectedFabProfile, value, changedAction: OnSelectedFabProfileChanged); }
        }

        public object SelectedFabProfileObj
        {
            get { return SelectedFabProfile; }
            set { SelectedFabProfile = (FabProfileItemViewModel)value; }
        }

        private async void OnSelectedFabProfileChanged()
        {
            // A null selection falls back to AutoFastest with no profile id.
            await UpdateSourceAsync("Set Fabriction Profile",
                () => App.SetFabProfile(SelectedFabProfile?.SelectionMode ?? EAmfProfileSelectionMode.AutoFastest, SelectedFabProfile?.FabProfile?.Id));
        }

        #endregion

        #region Property PcbFabOptionSet

        private IAmfPcbFabOptionSet pcbFabOptionSet;

        public IAmfPcbFabOptionSet PcbFabOptionSet
        {
            get { return pcbFabOptionSet; }
            private set { Set(ref pcbFabOptionSet, value); }
        }

        #endregion

        #region Property TemplateEntityProvider

        private IEntityProvider templateEntityProvider;

        public IEntityProvider TemplateEntityProvider
        {
            get { return templateEntityProvider; }
            private set { Set(ref templateEntityProvider, value); }
        }

        #endregion

        #region Property TemplateEntityEditor

        private IEntityEditor templateEntityEditor;

        public IEntityEditor TemplateEntityEditor
        {
            get { return templateEntityEditor; }
            private set { Set(ref templateEntityEditor, value); }
        }

        #endregion

        #region Property Manufacturer

        private AmfManufacturerInfoDto manufacturer;

        public AmfManufacturerInfoDto Manufacturer
        {
            get { return manufacturer; }
            // CanRefreshQuote and CanRefreshOptions require a non-null Manufacturer, so a change
            // re-queries the commands.
            set { SetAndNotify(ref manufacturer, value, changedAction: UpdateCommandsState); }
        }

        #endregion

        #region Property ManufacturerLogoUrl

        private Uri manufacturerLogoUrl;

        public Uri ManufacturerLogoUrl
        {
            get { return manufacturerLogoUrl; }
            set { Set(ref manufacturerLogoUrl, value); }
        }

        #endregion

        #region Property ViewMode & ViewModeObj

        private ViewMode viewMode;

        public ViewMode ViewMode
        {
            get { return viewMode; }
            set { SetAndNotify(ref viewMode, value, changedAction: OnVieModeChanged); }
        }

        public object ViewModeObj
        {
            get { return ViewMode; }
            // Unboxing a value that is not a ViewMode throws InvalidCastException. A valid value
            // runs OnVieModeChanged through the ViewMode setter.
            set { ViewMode = (ViewMode)value; }
        }
        #endregion

        #region Property TotalTime

        private TimeSpan? totalTime;

        public TimeSpan? TotalTime
        {
            get { return totalTime; }
            set { Set(ref totalTime, value); }
        }
        
        #endregion

        private string totalTimeNotes;

        public string TotalTimeNotes
        {
            get { return totalTimeNotes; }
            set { Set(ref totalTimeNotes, value); }
        }
        #region Property TotalCost

        private Money totalCost;

        public Money TotalCost
        {
            get { return totalCost; }
            set { Set(ref totalCost, value); }
        }
        #endregion

        private string totalCostNotes;

        public string TotalCostNotes
        {
            get { return totalCostNotes; }
            set { Set(ref totalCostNotes, value); }
        }
        #region Property IsMultiTemplate

        private bool isMultiTemplate;

        public bool IsMultiTemplate
        {
            get { return isMultiTemplate; }
            set { Set(ref isMultiTemplate, value); }
        }

        #endregion

        #region Property IsMultiFabProfile

        private bool isMultiFabProfile;

        public bool IsMultiFabProfile
        {
            get { return isMultiFabProfile; }
            set { Set(ref isMultiFabProfile, value); }
        }

        #endregion

        /// <summary>
        /// Rebuilds the three group lists from their flat lists and configures the collection
        /// views. It runs at initialization, on every view mode change and after every quote
        /// update. Each SynchronizeWith matches an existing group to a source key by GroupName,
        /// creates a group for an unmatched key and resyncs that group's items in a nested batch.
        /// </summary>
        private void OnVieModeChanged()
        {
            #region Estimations
            // GroupBy yields groups in order of the first occurrence of each category and keeps
            // the source order of items inside each group.
            var categories = Estimations.GroupBy(x => x.Category);
            using (EstimationGroups.BeginBatch())
            {
                EstimationGroups.SynchronizeWith(
                    categories,
                    (s, d) => s.Key == d.GroupName,
                    s => new GroupViewModel<EstimationViewModel>
                    {
                        GroupName = s.Key
                    },
                    itemMapper: (s, d) =>
                    {
                        using (d.Items.BeginBatch())
                        {
                            d.Items.SynchronizeWith(s);
                        }
                    });
            }
            #endregion

            #region Impacts
            // Impacts are ordered before grouping so that groups and their items follow the impact
            // order. Example in Cost mode: A(X, 0.2), B(Y, 0.5), C(X, 0.4) are ordered B, C, A,
            // which groups as Y:[B], X:[C, A]. Any other mode keeps the list's own order.
            var impacts = (IEnumerable<ImpactViewModel>)Impacts;
            switch (ViewMode)
            {
                case ViewMode.Time:
                    impacts = impacts.OrderByDescending(x => x.TimeImpactRel);
                    break;
                case ViewMode.Cost:
                    impacts = impacts.OrderByDescending(x => x.CostImpactRel);
                    break;
            }

            var impactsCategories = impacts.GroupBy(x => x.Category);
            using (ImpactGroups.BeginBatch())
            {
                ImpactGroups.SynchronizeWith(
                    impactsCategories,
                    (s, d) => s.Key == d.GroupName,
                    s => new GroupViewModel<ImpactViewModel>
                    {
                        GroupName = s.Key
                    },
                    itemMapper: (s, d) =>
                    {
                        using (d.Items.BeginBatch())
                        {
                            d.Items.SynchronizeWith(s);
                        }
                    });
            }
            #endregion

            #region DFM violations
            // DFM violations are grouped by Name and do not depend on the view mode.
            var violationsGroups = DfmViolations.GroupBy(x => x.Name);
            using (DfmViolationGroups.BeginBatch())
            {
                DfmViolationGroups.SynchronizeWith(
                    violationsGroups,
                    (s, d) => s.Key == d.GroupName,
                    s => new GroupViewModel<DfmViolationViewModel>
                    {
                        GroupName = s.Key
                    },
                    itemMapper: (s, d) =>
                    {
                        using (d.Items.BeginBatch())
                        {
                            d.Items.SynchronizeWith(s);
                        }
                    });
            }
            #endregion

            // The Count checks make repeated calls add nothing. A second PropertyGroupDescription
            // on the same view would create a nested level of grouping.
            if (EstimationsView.GroupDescriptions.Count == 0)
            {
                EstimationsView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
            }

            if (ImpactsView.GroupDescriptions.Count == 0)
            {
                ImpactsView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
            }

            if (DfmViolationsView.GroupDescriptions.Count == 0)
            {
                DfmViolationsView.GroupDescriptions.Add(new PropertyGroupDescription("Name"));
            }

            // sd stays null for any mode other than Time and Cost, and the impacts sort is then
            // cleared.
            SortDescription? sd = null;
            switch (ViewMode)
            {
                case ViewMode.Time:
                    sd = new SortDescription("TimeImpactRel", ListSortDirection.Descending);
                    break;
                case ViewMode.Cost:
                    sd = new SortDescription("CostImpactRel", ListSortDirection.Descending);
                    break;
            }

            if (sd != null)
            {
                // Index 0 is replaced rather than a new entry added, so switching from Time to
                // Cost leaves only the CostImpactRel sort as the primary key.
                if (ImpactsView.SortDescriptions.Count < 1)
                {
                    ImpactsView.SortDescriptions.Add(sd.Value);
                }
                else
                {
                    ImpactsView.SortDescriptions[0] = sd.Value;
                }
            }
            else
            {
                ImpactsView.SortDescriptions.Clear();
            }
        }

        #region Message Handlers

        protected override void SubscribeMessenger()
        {
            base.SubscribeMessenger();

            // Each Register has a matching Unregister in UnsubscribeMessenger. A new message type
            // needs both lines, or its handler stays registered after unsubscribing.
            Messenger.Register<ManufacturersListChangedMessage>(this, OnManufacturersListChangedMessage);
            Messenger.Register<ManufacturingTemplateChangedMessage>(this, OnManufacturingTemplateChangedMessage);
            Messenger.Register<FabProfileChangedMessage>(this, OnFabProfileChangedMessage);
            Messenger.Register<DesignDataChangedMessage>(this, OnDesignDataChangedMessage);
            Messenger.Register<QuoteChangedMessage>(this, OnQuoteChangedMessage);
            Messenger.Register<DfmReportChangedMessage>(this, OnDfmReportChangedMessage);
            Messenger.Register<AppStateChangedMessage>(this, OnAppStateChangedMessage);
            Messenger.Register<AppStateDetailsChangedMessage>(this, OnAppStateDetailsChangedMessage);
            Messenger.Register<DimPreferencesChangedMessage>(this, OnDimPreferencesChangedMessage);
        }

        protected override void UnsubscribeMessenger()
        {
            base.UnsubscribeMessenger();

            Messenger.Unregister<ManufacturersListChangedMessage>(this, OnManufacturersListChangedMessage);
            Messenger.Unregister<ManufacturingTemplateChangedMessage>(this, OnManufacturingTemplateChangedMessage);
            Messenger.Unregister<FabProfileChangedMessage>(this, OnFabProfileChangedMessage);
            Messenger.Unregister<DesignDataChangedMessage>(this, OnDesignDataChangedMessage);
            Messenger.Unregister<QuoteChangedMessage>(this, OnQuoteChangedMessage);
            Messenger.Unregister<DfmReportChangedMessage>(this, OnDfmReportChangedMessage);
            Messenger.Unregister<AppStateChangedMessage>(this, OnAppStateChangedMessage);
            Messenger.Unregister<AppStateDetailsChangedMessage>(this, OnAppStateDetailsChangedMessage);
            Messenger.Unregister<DimPreferencesChangedMessage>(this, OnDimPreferencesChangedMessage);
        }

        /// <summary>
        /// Every message handler follows this pattern. A message for another App instance is
        /// ignored. The work is marshalled to the sync context and awaited there. The empty catch
        /// keeps an exception from leaving this async void method, where it would be rethrown on
        /// the sync context.
        /// </summary>
        private async void OnManufacturersListChangedMessage(ManufacturersListChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnManufacturersListChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnManufacturingTemplateChangedMessage(ManufacturingTemplateChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnManufacturingTemplateChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnFabProfileChangedMessage(FabProfileChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnFabProfileChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnDesignDataChangedMessage(DesignDataChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnDesignDataChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnQuoteChangedMessage(QuoteChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnQuoteChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnDfmReportChangedMessage(DfmReportChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnDfmReportChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnAppStateChangedMessage(AppStateChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnAppStateChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnAppStateDetailsChangedMessage(AppStateDetailsChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnAppStateDetailsChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        private async void OnDimPreferencesChangedMessage(DimPreferencesChangedMessage message)
        {
            try
            {
                if (message.App == App)
                {
                    await InvokeOnSyncContextAsync(() => OnDimPreferencesChangedMessageAsync(message));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each async adapter returns the task of its source update, so InvokeOnSyncContextAsync
        /// awaits the whole load.
        /// </summary>
        private Task OnManufacturersListChangedMessageAsync(ManufacturersListChangedMessage message)
        {
            return UpdateManufacturersFromSource();
        }

        private Task OnManufacturingTemplateChangedMessageAsync(ManufacturingTemplateChangedMessage message)
        {
            return UpdateManufacturingTemplateFromSource();
        }

        private Task OnFabProfileChangedMessageAsync(FabProfileChangedMessage message)
        {
            return UpdateFabProfileFromSource();
        }

        private Task OnDesignDataChangedMessageAsync(DesignDataChangedMessage message)
        {
            return UpdateDesignDataFromSource();
        }

        private Task OnQuoteChangedMessageAsync(QuoteChangedMessage message)
        {
            return UpdateQuoteFromSource();
        }

        private Task OnDfmReportChangedMessageAsync(DfmReportChangedMessage message)
        {
            return UpdateDfmReportFromSource();
        }

        private Task OnAppStateChangedMessageAsync(AppStateChangedMessage message)
        {
            // This updater is synchronous, so a completed task is returned to satisfy the async
            // signature.
            UpdateAppStateFromSource();

            return TasksConstants.CompletedTask;
        }

        private Task OnAppStateDetailsChangedMessageAsync(AppStateDetailsChangedMessage message)
        {
            UpdateAppStateDetailsFromSource();

            return TasksConstants.CompletedTask;
        }

        private Task OnDimPreferencesChangedMessageAsync(DimPreferencesChangedMessage message)
        {
            UpdateDimPreferencesFromSource();

            return TasksConstants.CompletedTask;
        }

        #endregion

        #region Source Update Handlers

        protected override async Task UpdateFromSourceCoreAsync(bool initializing)
        {
            // App state and details are refreshed first, so IsConnected, the data states and
            // command availability are current before any data loads.
            await base.UpdateFromSourceCoreAsync(initializing);

            UpdateAppStateFromSource();
            UpdateAppStateDetailsFromSource();

            // While the application is transitioning, only the state is refreshed and the data
            // managers are not read. UpdateFabProfileFromSource is not called here; the template
            // update reaches it once a template is selected.
            if (App.AppState != AmfAppState.Transitioning)
            {
                // Must be updated first, because the template and fab profile for the existing manufacturer may come via DtoToVmMapperContext
                await UpdateManufacturersFromSource();
                await UpdateManufacturingTemplateFromSource();
                await UpdateQuoteFromSource();
                await UpdateDfmReportFromSource();
            }
        }

        private async Task UpdateManufacturersFromSource()
        {
            // The read-only access scope stays open until the list sync completes, so
            // accessScope.Data is read while it is held.
            using (var accessScope = await App.ManufacturersListManager.ReadOnlyAccess())
            {
                using (NewUpdateFromSourceScope())
                {
                    using (Manufacturers.BeginBatch())
                    {
                        // Items are matched between source and list by Id.
                        Manufacturers.SynchronizeWith(
                            accessScope.Data,
                            (src, dst) => src.Id == dst.Id);
                    }
                }
            }
        }

        private async Task UpdateManufacturingTemplateFromSource()
        {
            // One scope covers the three managers. Data1 comes from ManufacturerDataManager, Data2
            // from the design-specific manager and Data3 from the template manager, in the order
            // they are passed.
            using (var accessScope = await App.ManufacturerDataManager.ReadOnlyAccess(
                App.DesignSpecificManufacturerDataManager,
                App.ManufacturingTemplateManager))
            {
                using (NewUpdateFromSourceScope())
                {
                    using (Templates.BeginBatch())
                    {
                        Templates.SynchronizeWith(accessScope.Data2.DesignSpecificManufacturingTemplates);
                    }

                    // True for two or more templates.
                    IsMultiTemplate = Templates.Count > 1;
                    Manufacturer = accessScope.Data1.ManufacturerInfo;
                    // new Uri(string) needs an absolute URI, so a relative or malformed logo
                    // string throws UriFormatException. A null info or null LogoUrl gives null.
                    ManufacturerLogoUrl = accessScope.Data1.ManufacturerInfo?.LogoUrl != null ? new Uri(accessScope.Data1.ManufacturerInfo.LogoUrl) : null;
                    AmfLibrary = accessScope.Data1.AmfLibrary;
                    Adapter = accessScope.Data1.Adapter;
                    TemplateEntityProvider = accessScope.Data3.EntityProvider;
                    TemplateEntityEditor = accessScope.Data3.EntityEditor;
                    SelectedTemplate = accessScope.Data3.Template;

                    // Takes the first option set that implements IAmfPcbFabOptionSet, or null when
                    // there is none or OptionSets is null. The OptionSets dictionary is only
                    // synced for a non-null source, so a null source keeps the previous entries.
                    PcbFabOptionSet = accessScope.Data3.OptionSets?.Values.OfType<IAmfPcbFabOptionSet>().FirstOrDefault();

                    if (accessScope.Data3.OptionSets != null)
                    {
                        OptionSets.SynchronizeWith(accessScope.Data3.OptionSets);
                    }

                    if (SelectedTemplate != null)
                    {
                        // A null profile list becomes empty. Only root profiles, those with a null
                        // Parent, are kept. When the template lists allowed profiles, the list is
                        // narrowed further to those references.
                        var profiles = (IEnumerable<IAmfFabProfile>)accessScope.Data1.FabricationProfiles ?? new IAmfFabProfile[0];
                        profiles = profiles.Where(x => x.Parent == null);

                        if (SelectedTemplate.Profiles != null && SelectedTemplate.Profiles.Any())
                        {
                            profiles = profiles.Where(x => SelectedTemplate.Profiles.Contains((IEntityReference<IAmfFabProfile>)x.Reference));
                        }

                        // Manual profiles are ordered by RelTime and then RelCost. Example: (1,
                        // 5), (2, 1), (1, 3) become (1, 3), (1, 5), (2, 1) after the two automatic
                        // items.
                        var items = autoFabProfileItems.Concat(
                            profiles.OrderBy(x => x.RelTime).ThenBy(x => x.RelCost)
                                    .Select(x => new FabProfileItemViewModel(EAmfProfileSelectionMode.Manual, x)));
                        using (FabProfiles.BeginBatch())
                        {
                            FabProfiles.SynchronizeWith(items);
                        }

                        // The two automatic items always count, so this means at least two manual
                        // profiles. Example: 2 + 1 = 3 gives false, and 2 + 2 = 4 gives true.
                        IsMultiFabProfile = FabProfiles.Count > 3;

                        // Runs after FabProfiles is rebuilt, so the application's current choice
                        // is looked up among the new items.
                        await UpdateFabProfileFromSource();

                        OptionsLayout = SelectedTemplate.UILayout2.Entity;
                    }
                    else
                    {
                        // Without a template, only the layout is cleared; FabProfiles and the
                        // selected profile keep their previous values.
                        OptionsLayout = null;
                    }
                }
            }
        }

        private Task UpdateFabProfileFromSource()
        {
            using (NewUpdateFromSourceScope())
            {
                // Picks the first item whose selection mode equals App.FabProfileSelectionMode.
                // Automatic modes match on mode alone. Manual items must also have the same
                // profile Id as App.FabProfile. If no item matches, the result is null.
                SelectedFabProfile = FabProfiles
                    .Where(x =>
                    {
                        if (x.SelectionMode == App.FabProfileSelectionMode)
                        {
                                if (x.SelectionMode == EAmfProfileSelectionMode.Manual)
                                {
                                    var guidValue = x.FabProfile?.Id;
                                    var guidAppValue = App.FabProfile?.Id;

                                    // If exactly one side has an Id, the item is not a match. If
                                    // both are missing, they match. Example: item Id G with app Id
                                    // G matches, and item Id G with no app profile does not.
                                    if (guidValue.HasValue != guidAppValue.HasValue)
                                        return false;

                                    return !guidValue.HasValue || guidValue.Value == guidAppValue.Value;
                                }
                                return true;
                            }
                       
                        return false;
                    })
                    .FirstOrDefault();
            }

            return TasksConstants.CompletedTask;
        }

        private Task UpdateDesignDataFromSource()
        {
            return TasksConstants.CompletedTask;
        }

        private async Task UpdateQuoteFromSource()
        {
            using (var acessScope = await App.QuoteManager.ReadOnlyAccess())
            {
                using (NewUpdateFromSourceScope())
                {
                    // The currency comes from the quote's total cost and is null when there is no
                    // total cost.
                    var ctx = new DataToVmMapperContext { Currency = acessScope.Data.TotalCost?.Currency };

                    // Maps the quote onto this view model. OnVieModeChanged then rebuilds the
                    // groups and the impacts sort from the flat lists as they are now.
                    ViewModelMapper.MapWithContext(acessScope.Data, this, ctx);
                    OnVieModeChanged();
                }
            }
        }

        private async Task UpdateDfmReportFromSource()
        {
            using (var accessScope = await App.DfmReportManager.ReadOnlyAccess())
            {
                using (NewUpdateFromSourceScope())
                {
                    using (DfmViolations.BeginBatch())
                    {
                        // A view model is matched when its stored SourceViolation equals the
                        // source violation. Unmatched source violations are wrapped in new view
                        // models, and matched ones are re-mapped through ViewModelMapper.Map.
                        DfmViolations.SynchronizeWith(
                            accessScope.Data.Violations,
                            (s, d) => s == d.SourceViolation,
                            s => new DfmViolationViewModel { SourceViolation = s },
                            itemMapper: (s, d) =>
                            {
                                ViewModelMapper.Map(s, d);
                            });
                    }
                }
            }
        }

        private void UpdateAppStateFromSource()
        {
            using (NewUpdateFromSourceScope())
            {
                // Example: a null ConnectionInfo gives false for all three flags. Logged in and
                // anonymous gives IsConnected as reported, LoginRequired false and
                // ConnectToWorkspaceRequired true. LoginRequired is true only when IsLoggedIn is
                // explicitly false.
                IsConnected = ConnectionProvider.ConnectionInfo?.IsConnected == true;
                LoginRequired = ConnectionProvider.ConnectionInfo?.IsLoggedIn == false;
                ConnectToWorkspaceRequired = LoginRequired == false && ConnectionProvider.ConnectionInfo?.IsAnonymous == true;

                // Each previous state is written before its state, so its value is already in
                // place when the state's change action and notification run.
                ManufacturersListPrevState = App.ManufacturersListManager.PrevState;
                ManufacturersListState = App.ManufacturersListManager.State;

                ManufacturerDataPrevState = App.ManufacturerDataManager.PrevState;
                ManufacturerDataState = App.ManufacturerDataManager.State;

                ManufacturingTemplatePrevState = App.ManufacturingTemplateManager.PrevState;
                ManufacturingTemplateState = App.ManufacturingTemplateManager.State;

                DesignDataPrevState = App.DesignDataManager.PrevState;
                DesignDataState = App.DesignDataManager.State;

                QuotePrevState = App.QuoteManager.PrevState;
                QuoteState = App.QuoteManager.State;

                DfmReportPrevState = App.DfmReportManager.PrevState;

                // Must be the last, since it can disable views and potentially trigger sync
                // updates of its children (and this state may depend on their states).
                AppState = App.AppState;

                // IsConnected may have changed above, and side panel visibility depends on it.
                UpdateIsSidePanelVisible();
            }
        }

        private void UpdateAppStateDetailsFromSource()
        {
            using (NewUpdateFromSourceScope())
            {
                AppStateDetails = App.AppStateDetails;
            }
        }

        private void UpdateDimPreferencesFromSource()
        {
            using (NewUpdateFromSourceScope())
            {
                DimPreferences = App.DimPreferences;
            }
        }

        #endregion

        #region Private Methods

        private void Login()
        {
            // Login, registration and workspace connection are all delegated to the app commands
            // provider.
            AppCommandsProvider.Login();
        }

        private void RegisterToA365()
        {
            AppCommandsProvider.RegisterToA365();
        }

        private void ConnectToWorkspace()
        {
            AppCommandsProvider.ConnectToWorkspace();
        }

        public event EventHandler FocusPcbQuantity;

        private void ShowQuantity()
        {
            // The panel is made visible first. The focus event is then posted at Background
            // priority, so it runs after the dispatcher's higher-priority work such as layout and
            // rendering, and the panel can appear before focus is requested.
            UIService.ExceptionBarrier(() =>
            {
                Settings.IsSidePanelVisible = true;
                var dispatcher = Application.Current.Dispatcher;
                if (dispatcher != null)
                {
                    dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)RaiseFocusPcbQuantity);
                }
            });
        }

        /// <summary>
        /// This method is public, so a caller can raise the focus event directly without the
        /// dispatcher delay.
        /// </summary>
        public void RaiseFocusPcbQuantity()
        {
            FocusPcbQuantity?.Invoke(this, EventArgs.Empty);
        }

        private bool CanResetOptionsToDefault() => IsNotTransitioning;

        private void ResetOptionsToDefault()
        {
            // Resets by applying the current template's id to App.SetTemplate again. A null
            // template passes a null id.
            UIService.ExceptionBarrier(() => App.SetTemplate(SelectedTemplate?.Id));
        }

        /// <summary>
        /// A refresh needs a connection, a selected manufacturer and the Actual state. Transitioning
        /// and Invalid both disable it.
        /// </summary>
        private bool CanRefreshQuote()
            => IsNotTransitioning && IsConnected && Manufacturer != null && AppState == AmfAppState.Actual;

        private async void RefreshQuote()
        {
            // This is an async void command handler. The last barrier argument maps any exception
            // to a completed task.
            await UIService.ExceptionBarrierAsync(async () => { await App.QuoteManager.Refresh(); },
                null, null, ex => TasksConstants.CompletedTask);
        }

        /// <summary>
        /// Unlike CanRefreshQuote, this check ignores AppState, so options can be refreshed while
        /// transitioning or invalid.
        /// </summary>
        private bool CanRefreshOptions() => IsConnected && Manufacturer != null;

        private async void RefreshOptions()
        {
            await UIService.ExceptionBarrierAsync(async () => { await App.ManufacturingTemplateManager.Refresh(); },
                null, null, ex => TasksConstants.CompletedTask);
        }

        /// <summary>
        /// The only command that is enabled in the Invalid state.
        /// </summary>
        private bool CanRecoverInvalidState() => AppState == AmfAppState.Invalid;

        private async void RecoverInvalidState()
        {
            await UIService.ExceptionBarrierAsync(async () => { await App.RecoverInvalidState(); },
                null, null, ex => TasksConstants.CompletedTask);
        }

        private bool CanExportMaterials() => IsNotTransitioning && App.ManufacturerMaterialLibrary != null;

        /// <summary>
        /// Asks for the file in a save dialog and writes the manufacturer's material library to it; a
        /// cancelled dialog exports nothing.
        /// </summary>
        private async void ExportMaterials()
        {
            // The file name is preset from the library's name, or empty when the library has no
            // name. The chosen name is passed to new Uri, which needs an absolute path.
            var context = new FileSaveContext { Title = "Export materials", FileName = App.ManufacturerMaterialLibrary?.Name ?? string.Empty, DefaultExt = "xml" };
            await UIService.ExceptionBarrierAsync(async () =>
            {
                if (Choose(context))
                    await App.ExportMaterialLibrary(new Uri(context.FileName), null);
            });
        }

        /// <summary>
        /// When ManufacturerStackupTemplates is null, the lifted comparison null &gt; 0 is false,
        /// so the command is disabled.
        /// </summary>
        private bool CanExportStackups() => IsNotTransitioning && App.ManufacturerStackupTemplates?.Count > 0;

        /// <summary>
        /// The framework's file dialogs have no folder picker: the name given in the save dialog is the
        /// folder the stackups are written to (made when missing); a cancelled dialog exports nothing.
        /// </summary>
        private async void ExportStackups()
        {
            // AddExtension false keeps the chosen name free of a file extension, and
            // OverwritePrompt false asks nothing when a folder of that name already exists.
            var context = new FileSaveContext { Title = "Export stackups", FileName = "Stackups", AddExtension = false, OverwritePrompt = false };
            await UIService.ExceptionBarrierAsync(async () =>
            {
                if (Choose(context))
                    await App.ExportStackups(context.FileName, null);
            });
        }

        /// <summary>
        /// Runs the file dialog of the container's interactive process factory, else the WPF one; true when
        /// the user confirmed it.
        /// </summary>
        private bool Choose(FileSaveContext context)
        {
            // A registered IInteractiveProcessFactory takes precedence; otherwise a new
            // InteractiveProcessFactory is built on the same container for each call.
            var processes = Container.TryResolve<IInteractiveProcessFactory>() ?? new InteractiveProcessFactory(Container);
            processes.CreateFor(context).Run();
            return context.Success;
        }

        /// <summary>
        /// A null argument, a view model without a source violation or a missing visualizer all
        /// disable the command.
        /// </summary>
        private bool CanShowDfmViolation(DfmViolationViewModel violation)
            => violation?.SourceViolation != null && DfmViolationVisualizer != null;

        private void ShowDfmViolation(DfmViolationViewModel violation)
        {
            // Relies on CanShowDfmViolation having checked that the violation and the visualizer
            // are non-null. The ExceptionBarrier wraps the visualization call.
            UIService.ExceptionBarrier(()
                => DfmViolationVisualizer.Visualize(violation.SourceViolation, true));
        }
        #endregion

        private static readonly Dictionary<string, Type> bindingContextTypeCache = new Dictionary<string, Type>();
    }
}
