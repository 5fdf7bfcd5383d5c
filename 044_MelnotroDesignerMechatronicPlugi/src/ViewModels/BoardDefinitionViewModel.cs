/*
 * Backs a design panel that lists a board's areas, its enclosure bodies and the harness objects
 * that carry a length, all read from the document service, and writes the user's edits back to it.
 * Collections are rebuilt on the UI dispatcher when a section is expanded, when tab 1 is selected,
 * or when the document service raises its selection or enclosure events. Changes to board area
 * items are debounced through a 100 ms DispatcherTimer before they are applied. Harness length
 * changes are saved at once. Removing enclosures replaces the document's enclosure list with the
 * rows that remain.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class BoardDefinitionViewModel : ViewModelBase
    {
        [Import]
        private IDocumentService documentService;

        [Import]
        private IHostingEnvironmentService hostingService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IServerConnectionService serverConnectionService;

        [Import]
        private IUiService uiService;

        [Import]
        private IProjectService projectService;

        /// <summary>
        /// Guards both the replacement of applyChangesTimer in the change handler and the timer's
        /// tick handler, so a new timer is not swapped in while a tick is applying.
        /// </summary>
        private readonly object timerSyncObject = new object();
        /// <summary>
        /// A new timer is created for each relevant change, and the previous one is stopped first,
        /// so at most the latest one is running.
        /// </summary>
        private DispatcherTimer applyChangesTimer;

        /// <summary>
        /// Property names on a board area item that start a debounced apply. A change to any other
        /// property of the item is ignored by Keepout_PropertyChanged.
        /// </summary>
        private List<string> PropertiesToListen = new List<string>
        {
            "AreaType",
            "Comment",
            "ForCopper",
            "ForSMDPad",
            "ForTHPad",
            "ForTrack",
            "ForVia",
            "IsKeepout",
            "IsComment"
        };

        private readonly bool isFusionPlugin = false;
        private bool isBoardAreasExpanded;
        private bool isHarnessLength;
        private bool isEnclosureBodiesExpanded;
        private int selectedTabIndex;
        /// <summary>
        /// Caches the license check. It stays null until CanSendEnclosure is first read and then
        /// keeps that answer.
        /// </summary>
        private bool? canSendEnclosure;

        public BoardDefinitionViewModel(IComponentCompositionService compositionService)
        {
            // Must run first, because the imported services, documentService among them, are still
            // null until imports are satisfied, and the event subscriptions below use them.
            compositionService.SatisfyImportsOnce(this);
            // The hosting service is resolved through the composition service here. The result is
            // fixed for the object's lifetime and is only read by IsTooltipOnGridVisible.
            isFusionPlugin = compositionService.Resolve<IHostingEnvironmentService>()?.HostProduct == HostProduct.Fusion;
            BoardAreas = new ObservableCollection<BoardAreaItemViewModel>();
            EnclosureBodies = new ObservableCollection<EnclusureBodyItemViewModel>();
            HarnessLengths = new ObservableCollection<HarnessItemViewModel>();
            UpdateCommand = new SimpleCommand(UpdateCommandExecute);
            UpdateHarnessCommand = new SimpleCommand(UpdateHarnessCommandExecute);
            ApplyCommand = new SimpleCommand(ApplyCommandExecute);
            SelectCommand = new RelayCommand<object>(SelectCommandExecute);
            RemoveAllEnclosureCommand = new SimpleCommand(RemoveAllEnclosureCommandExecute);
            RemoveSelectedEnclosureCommand = new SimpleCommand(RemoveSelectedEnclosureCommandExecute);
            AddEnclosureBodiesCommand = new SimpleCommand(AddEnclosureBodiesCommandExecute);
            EnclosureSelectCommand = new SimpleCommand(EnclosureSelectCommandExecute, EnclosureSelectCommandCanExecute);
            documentService.RequestBoardObjectSelection += DocumentService_RequestBoardObjectSelection;
            documentService.EnclosureModelsUpdated += DocumentService_EnclosureModelsUpdated;
        }

        private void DocumentService_EnclosureModelsUpdated(object sender, string e)
        {
            UpdateCommandExecute();
        }

        /// <summary>
        /// Both branches switch to tab 1 and refresh. If the index was not already 1, the setter
        /// has already refreshed once, so the lists are rebuilt twice. Only a BoardArea can be
        /// preselected: the first row whose Name equals the area's Designator, and nothing is
        /// selected if no row matches.
        /// </summary>
        private void DocumentService_RequestBoardObjectSelection(object sender, BoardObject boardObject)
        {
            if (boardObject is BoardArea boardArea)
            {
                SelectedTabIndex = 1;
                UpdateCommandExecute();
                var selectedBoardArea = BoardAreas.FirstOrDefault(ba => ba.Name == boardArea.Designator);
                if (selectedBoardArea != null)
                    selectedBoardArea.IsSelected = true;
            }
            else
            {
                SelectedTabIndex = 1;
                UpdateCommandExecute();
            }

        }

        public ObservableCollection<BoardAreaItemViewModel> BoardAreas { get; }
        public ObservableCollection<HarnessItemViewModel> HarnessLengths { get; }

        /// <summary>
        /// Null-safe even though the constructor always creates the collections. For example, 3
        /// areas produce the header formatted with 3, and 0 areas produce the plain header.
        /// </summary>
        public int BoardAreasCount => BoardAreas?.Count ?? 0;

        public string BoardAreasHeader => BoardAreasCount > 0
            ? string.Format(LocalizedStrings.BoardAreas__0_, BoardAreasCount)
            : LocalizedStrings.BoardAreasHeader;

        public ObservableCollection<EnclusureBodyItemViewModel> EnclosureBodies { get; }
        public int EnclosureBodiesCount => EnclosureBodies?.Count ?? 0;
        public string EnclosureBodiesHeader => EnclosureBodiesCount > 0
            ? string.Format(LocalizedStrings.EnclosureBodies__0_, EnclosureBodiesCount)
            : LocalizedStrings.EnclosureBodiesHeader;

        public ICommand UpdateCommand { get; }
        public ICommand UpdateHarnessCommand { get; }
        public ICommand ApplyCommand { get; }
        public ICommand SelectCommand { get; }
        public ICommand RemoveAllEnclosureCommand { get; }
        public ICommand RemoveSelectedEnclosureCommand { get; }
        public ICommand AddEnclosureBodiesCommand { get; }
        public ICommand EnclosureSelectCommand { get; }

        public BoardAreaItemViewModel SelectedKeepoutItem { get; set; }
        public EnclusureBodyItemViewModel SelectedEnclosureItem { get; set; }

        /// <summary>
        /// Dispatcher.Invoke runs the body on the application's UI thread and blocks the caller
        /// until it finishes, so bound collections are changed on that thread whatever thread
        /// raised the document event.
        /// </summary>
        private void UpdateCommandExecute() => Application.Current.Dispatcher.Invoke(() =>
        {
            OnPropertyChanged(nameof(IsMultiRegionBoardOpened));
            OnPropertyChanged(nameof(IsPcbDefinitionVisible));

            if (BoardAreas != null)
            {
                // Handlers are detached before the items are discarded, so the old rows can no
                // longer schedule an apply against areas that are no longer listed.
                foreach (var ba in BoardAreas)
                {
                    ba.PropertyChanged -= Keepout_PropertyChanged;
                }
                BoardAreas.Clear();
            }

            // The same flag, true when the host has no command bar, is passed to the query and to
            // each row. Each row also receives whether the host is CircuitMaker.
            var baList = documentService.GetBoardAreas(!documentService.SupportsCommandBar);
            foreach (var ba in baList)
            {
                var item = new BoardAreaItemViewModel(ba, !documentService.SupportsCommandBar, hostingService.HostProduct == HostProduct.CircuitMaker);
                BoardAreas.Add(item);
                item.PropertyChanged += Keepout_PropertyChanged;
            }
            OnPropertyChanged(nameof(IsBoardAreasVisible));
            OnPropertyChanged(nameof(BoardAreas));
            OnPropertyChanged(nameof(BoardAreasHeader));

            // enclosure
            EnclosureBodies.Clear();
            var enclosures = documentService.EnclosureModels;
            foreach (var enclosure in enclosures)
            {
                EnclosureBodies.Add(new EnclusureBodyItemViewModel(enclosure, documentService));
            }

            OnPropertyChanged(nameof(EnclosureBodies));
            OnPropertyChanged(nameof(EnclosureBodiesHeader));

            OnPropertyChanged(nameof(IsTooltipOnGridVisible));
            OnPropertyChanged(nameof(BrokenRelationsExist));
            OnPropertyChanged(nameof(BrokenRelationsCount));

            OnPropertyChanged(nameof(DefinitionHeader));
            OnPropertyChanged(nameof(IsEnclosureBodiesVisible));
            OnPropertyChanged(nameof(IsBoardAreasVisible));
            OnPropertyChanged(nameof(IsHarnessVisible));
        });

        /// <summary>
        /// Rebuilds the harness rows from the saved harness design. A lumped cable contributes its
        /// own row followed by one row per wire, each with the cable passed as parent, so a lumped
        /// cable with 3 wires yields 4 rows. Any other object yields a single row. If there is no
        /// saved design, the list stays empty.
        /// </summary>
        private void UpdateHarnessCommandExecute() => Application.Current.Dispatcher.Invoke(() =>
        {
            if (HarnessLengths != null)
            {
                foreach (var harness in HarnessLengths)
                {
                    harness.PropertyChanged -= HarnessLength_PropertyChanged;
                }
                HarnessLengths.Clear();
            }

            var harnessDesign = documentService.GetSavedHarnessDesign(projectService.CurrentProject, true, true);
            if (harnessDesign is not null)
            {
                var harness = harnessDesign.GetObjectsWithLength();
                foreach (var item in harness)
                {
                    var vm = new HarnessItemViewModel(item, this.documentService, null);
                    HarnessLengths.Add(vm);
                    vm.PropertyChanged += HarnessLength_PropertyChanged;
                    if (item is Cable cable && cable.Type == CableType.Lumped)
                    {
                        foreach (var wire in cable.Wires)
                        {
                            var wireViewModel = new HarnessItemViewModel(wire, this.documentService, cable);
                            HarnessLengths.Add(wireViewModel);
                            wireViewModel.PropertyChanged += HarnessLength_PropertyChanged;
                        }
                    }
                }
            }

            OnPropertyChanged(nameof(HarnessLengths));
            OnPropertyChanged(nameof(DefinitionHeader));
            OnPropertyChanged(nameof(IsEnclosureBodiesVisible));
            OnPropertyChanged(nameof(IsBoardAreasVisible));
            OnPropertyChanged(nameof(IsHarnessVisible));
        });

        /// <summary>
        /// Not filtered by property name, so any change on any row writes back. The saved design is
        /// reloaded with false as its last argument, unlike the refresh above, then updated with
        /// the objects from every row, then saved.
        /// </summary>
        private void HarnessLength_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var harnessDesign = this.documentService.GetSavedHarnessDesign(this.projectService.CurrentProject, true, false);
            harnessDesign.UpdateObjectsUserLength(this.HarnessLengths.Select(h => h.ObjectWithLength).ToList(), false);
            this.documentService.UpdateSavedHarnessDesign(harnessDesign);
        }

        /// <summary>
        /// Collapses the section as well as emptying it. Because the expand setter only refreshes
        /// on a change to true, the next expand reloads the rows.
        /// </summary>
        public void InvalidateHarnessLengths()
        {
            this.HarnessLengths.Clear();
            this.IsHarnessLengthExpanded = false;
        }

        /// <summary>
        /// Debounce: each relevant change stops any pending timer and starts a fresh 100 ms one.
        /// For example, three edits 30 ms apart produce a single apply about 100 ms after the third
        /// edit.
        /// </summary>
        private void Keepout_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            lock (timerSyncObject)
            {
                if (PropertiesToListen.Contains(e.PropertyName))
                {
                    applyChangesTimer?.Stop();
                    applyChangesTimer = new DispatcherTimer();
                    applyChangesTimer.Interval = TimeSpan.FromMilliseconds(100);
                    applyChangesTimer.Tick += Timer_ApplyChanges;
                    applyChangesTimer.Start();
                }
            }
        }

        /// <summary>
        /// A DispatcherTimer ticks on the dispatcher it was created on. Stopping it first makes
        /// each timer fire only once.
        /// </summary>
        private void Timer_ApplyChanges(object sender, EventArgs e)
        {
            lock (timerSyncObject)
            {
                applyChangesTimer.Stop();
                ApplyCommandExecute();
            }
        }

        /// <summary>
        /// Every row is sent on each apply, split by Enabled: enabled areas are updated and
        /// disabled ones removed. Either list may be empty.
        /// </summary>
        private void ApplyCommandExecute()
        {
            documentService.UpdateBoardAreas(BoardAreas.Where(bavm => bavm.Enabled).Select(kvm => kvm.Keepout).ToList());
            documentService.RemoveBoardAreas(BoardAreas.Where(bavm => !bavm.Enabled).Select(kvm => kvm.Keepout).ToList());
        }

        /// <summary>
        /// A parameter that is not an ICollection, or an empty collection, does nothing. foreach
        /// casts each element to BoardAreaItemViewModel, and the loop stops after selecting the
        /// first one.
        /// </summary>
        private void SelectCommandExecute(object parameter)
        {
            if (parameter is ICollection collection)
            {
                if (collection.Count > 0)
                {
                    // we currently support only single selection
                    foreach (BoardAreaItemViewModel item in collection)
                    {
                        documentService.SelectObject(item.Keepout);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only expanding triggers a refresh, and collapsing just stores the value. The equality
        /// guard avoids reloading and notifying when the value is unchanged.
        /// </summary>
        public bool IsBoardAreasExpanded
        {
            get => isBoardAreasExpanded;
            set
            {
                if (isBoardAreasExpanded == value)
                    return;

                isBoardAreasExpanded = value;
                if (isBoardAreasExpanded)
                    UpdateCommandExecute();

                OnPropertyChanged(nameof(IsBoardAreasExpanded));
            }
        }

        /// <summary>
        /// Same pattern as the board areas section, but expanding reloads only the harness rows.
        /// </summary>
        public bool IsHarnessLengthExpanded
        {
            get => this.isHarnessLength;
            set
            {
                if (this.isHarnessLength == value)
                    return;

                this.isHarnessLength = value;
                if (this.isHarnessLength)
                    this.UpdateHarnessCommandExecute();

                OnPropertyChanged(nameof(IsHarnessLengthExpanded));
            }
        }

        public bool IsEnclosureBodiesExpanded
        {
            get => isEnclosureBodiesExpanded;
            set
            {
                if (isEnclosureBodiesExpanded == value)
                    return;

                isEnclosureBodiesExpanded = value;
                if (isEnclosureBodiesExpanded)
                    UpdateCommandExecute();

                OnPropertyChanged(nameof(IsEnclosureBodiesExpanded));
            }
        }

        public bool IsPcbDefinitionVisible => true;

        /// <summary>
        /// A null project context counts as not being a harness design, so enclosures show unless a
        /// multi-region board is open or the context type is "HarnessDesign".
        /// </summary>
        public bool IsEnclosureBodiesVisible =>
            !IsMultiRegionBoardOpened && documentService?.ActiveProjectContext?.Type != "HarnessDesign";

        /// <summary>
        /// Board areas and harness rows are mutually exclusive by context type, and both are hidden
        /// in a multiboard project.
        /// </summary>
        public bool IsBoardAreasVisible => !IsMultiboardProjectOpened && documentService?.ActiveProjectContext?.Type != "HarnessDesign";

        public bool IsHarnessVisible => !IsMultiboardProjectOpened && documentService?.ActiveProjectContext?.Type == "HarnessDesign";

        public int SelectedTabIndex
        {
            get => selectedTabIndex;
            set
            {
                if (selectedTabIndex == value)
                    return;

                selectedTabIndex = value;

                // Index 1 is the tab that shows these lists, so entering it refreshes them. Other
                // indexes only store the value.
                if (selectedTabIndex == 1)
                    UpdateCommandExecute();

                OnPropertyChanged(nameof(SelectedTabIndex));
            }
        }

        public bool IsMultiRegionBoardOpened => documentService.IsMultiRegionBoardOpened;

        public bool IsMultiboardProjectOpened => documentService.ActiveProjectContext?.IsMultiboard ?? false;

        public string DefinitionHeader => IsMultiboardProjectOpened
            ? LocalizedStrings.MultiboardDefinitionHeader
            : LocalizedStrings.PcbDefinitionHeader;

        /// <summary>
        /// The grid hint shows only when there are no board areas and the host is not Fusion.
        /// </summary>
        public bool IsTooltipOnGridVisible => !BoardAreas.Any() && !this.isFusionPlugin;

        public bool CanChangeAreaType => !documentService.SupportsCommandBar;

        /// <summary>
        /// The collection is cleared before the list is built, so the document's enclosure models
        /// are always set to an empty list.
        /// </summary>
        private void RemoveAllEnclosureCommandExecute()
        {
            EnclosureBodies.Clear();
            var enclosures = EnclosureBodies.Select(vm => vm.EnclosureBody).ToList();
            documentService.EnclosureModels = enclosures;

            OnPropertyChanged(nameof(BrokenRelationsExist));
            OnPropertyChanged(nameof(BrokenRelationsCount));
            OnPropertyChanged(nameof(EnclosureBodies));
            OnPropertyChanged(nameof(EnclosureBodiesHeader));
        }

        /// <summary>
        /// Does nothing when no row is selected. Otherwise the document receives the remaining
        /// enclosure bodies in their current order.
        /// </summary>
        private void RemoveSelectedEnclosureCommandExecute()
        {
            if (SelectedEnclosureItem is not null)
            {
                EnclosureBodies.Remove(SelectedEnclosureItem);
                var enclosures = EnclosureBodies.Select(vm => vm.EnclosureBody).ToList();
                documentService.EnclosureModels = enclosures;

                OnPropertyChanged(nameof(BrokenRelationsExist));
                OnPropertyChanged(nameof(BrokenRelationsCount));
                OnPropertyChanged(nameof(EnclosureBodies));
                OnPropertyChanged(nameof(EnclosureBodiesHeader));
            }
        }

        /// <summary>
        /// Uses the cached license answer, so the command's enabled state does not change after the
        /// first check.
        /// </summary>
        private bool EnclosureSelectCommandCanExecute()
        {
            return CanSendEnclosure;
        }

        public bool CanSendEnclosure
        {
            get
            {
                // The feature is queried from the server only on the first read. Later reads reuse
                // the stored answer for the lifetime of this object.
                this.canSendEnclosure ??= serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_EnclosureExchange");
                return this.canSendEnclosure.Value;
            }
        }

        public string SendEnclosureTooltip
        {
            get
            {
                if (!CanSendEnclosure)
                    return LocalizedStrings.OptionIsNotAllowedByLicense;
                return LocalizedStrings.SelectEnclosureTooltip;
            }
        }

        private void EnclosureSelectCommandExecute()
        {
            if (SelectedEnclosureItem is not null)
            {
                documentService.SelectEnclosure(new List<EnclosureBody>(new[] { SelectedEnclosureItem.EnclosureBody }));
            }
        }

        /// <summary>
        /// The log is cleared first so that the report covers only messages raised by this add. It
        /// is cleared again after display so they are not reported twice.
        /// </summary>
        private void AddEnclosureBodiesCommandExecute()
        {
            this.errorHandlingService.ClearLog();
            this.documentService.AddEnclosureCommandExecute(false);
            if (this.errorHandlingService.WarningsAndErrors.Any())
            {
                this.uiService.ShowDefaultErrorUi(
                    this.errorHandlingService.CreateShortReport(),
                    this.errorHandlingService.CreateDetailReport(),
                    false);
                this.errorHandlingService.ClearLog();
            }
        }

        /// <summary>
        /// Counts enclosure rows flagged with warnings. BrokenRelationsExist uses the same test, so
        /// it is true exactly when this count is above zero.
        /// </summary>
        public int BrokenRelationsCount => EnclosureBodies?.Count(model => model.HasWarnings) ?? 0;
        public bool BrokenRelationsExist => EnclosureBodies.Any(e => e.HasWarnings);
    }
}
