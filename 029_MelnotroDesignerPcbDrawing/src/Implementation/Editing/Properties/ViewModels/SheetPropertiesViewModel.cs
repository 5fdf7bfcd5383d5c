/*
 * Backs a sheet-properties editor for one drawing document. It edits a clone of the current page's
 * sheet properties, and each setter pushes the change to the current page or to the whole
 * document, depending on the toolbar scope, then marks the document modified. A sheet is sized in
 * one of three modes: custom, standard or from a template. The template list arrives
 * asynchronously: Init starts a vault download, and its handler merges server revisions with local
 * template files, then matches the sheet's template by file name. If there is no match, a second
 * download of all revisions finds the older revision and records the newest listed one as the
 * update target. The imported services must be filled before Init or any setter runs.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using System.Windows.Data;
using System.Windows.Media;
using System.IO;
using DXP;
using EDP;
using Color = System.Windows.Media.Color;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Implementation.Common;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.Views;
using Window = System.Windows.Window;
using System.Globalization;



namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels {
    public class SheetPropertiesViewModel : ViewModelBase {
        /// <summary>
        /// Width and height are capped at this many of MaxSheetSizeUnit; ValidateSheetSize converts
        /// the pair to points before comparing.
        /// </summary>
        private const int MaxSheetSizeValue = 20000;
        private const MeasurementSystem MaxSheetSizeUnit = MeasurementSystem.Millimeters;
        /// <summary>
        /// These are the two texts RevisionStatus can return.
        /// </summary>
        private const string UpToDate = "Up to date";
        private const string OutOfDate = "Out of date";

        /// <summary>
        /// Every apply call targets this document. Dispose sets it to null, so the view model can't
        /// be used after Dispose.
        /// </summary>
        private DrawingDocument document;
        /// <summary>
        /// The constructor creates this downloader, and Init calls it with true. The second
        /// downloader below is created lazily by DownloadAllTemplates and called with false, only
        /// when the sheet's template isn't in the listed set.
        /// </summary>
        private VaultTemplatesDownloader vaultTemplatesDownloader = null;
        private VaultTemplatesDownloader vaultAllTemplatesDownloader = null;
        private IPreferencesService preferencesService = null;

        /// <summary>
        /// None of these is assigned in the shown code; they are filled by composition through the
        /// Import attribute.
        /// </summary>
        [Import] private IMeasurementUnitsService measurementUnitsService;
        [Import] private IStandardSheetSizeService standardSheetSizeService;
        [Import] private ISheetPropertiesService sheetPropertiesService;
        [Import] private ITemplateService templateService;

        private IEnumerable<SheetSizeDescriptor> standardSheetSizeItems;
        private ICollectionView templateItems;
        /// <summary>
        /// A tri-state cache. Null means not yet known. It stays null when no server manager or
        /// user info is available, so the check is retried on the next read.
        /// </summary>
        private bool? isLifecycleFeatureAvailable = null;
        private Color revisionStateColor;
        /// <summary>
        /// The listed descriptor for the newest revision of the same vault item as the sheet's
        /// template. When it is non-null and differs from selectedTemplate, the template counts as
        /// out of date.
        /// </summary>
        private TemplateDescriptor effectiveTemplate = null;
        private TemplateDescriptor selectedTemplate = null;

        /// <summary>
        /// RefreshStandardSize writes this field directly, which skips the setter's apply logic;
        /// only the public setter pushes a size to the document.
        /// </summary>
        private SheetSizeDescriptor standardSizeName;
        private ICommand updateTemplateCommand;
        private ICommand browseTemplatesCommand;
        private string revisionState;

        /// <summary>
        /// SheetProperties starts from Clone() of the current page's properties, and Refresh
        /// replaces it the same way; edits reach the page only through ApplyExplicitChanges or
        /// ApplyTemplate.
        /// </summary>
        public SheetPropertiesViewModel(DrawingDocument document, IComponentCompositionService componentCompositionService) {
            this.document = document;
            UnitConversionsProvider = new DocumentMeasurementUnitConversionsProvider(document, componentCompositionService);
            SheetProperties = this.document.CurrentPage.SheetProperties.Clone() as SheetProperties;
            vaultTemplatesDownloader = new VaultTemplatesDownloader();
            // The handler runs when the download started in Init completes; Dispose detaches it.
            vaultTemplatesDownloader.OnTemplatesDownloaded += VaultTemplatesDownloadHandler;

            preferencesService = componentCompositionService.Resolve<IPreferencesService>();
            SheetPropertiesToolBar = new SheetPropertiesToolBar(preferencesService);
        }

        /// <summary>
        /// Detaches both download handlers so completed downloads stop calling into this instance.
        /// After this, SheetProperties is null and any property that reads it throws.
        /// </summary>
        public override void Dispose() {
            SheetPropertiesToolBar = null;
            preferencesService = null;

            vaultTemplatesDownloader.OnTemplatesDownloaded -= VaultTemplatesDownloadHandler;
            vaultTemplatesDownloader = null;
            
            // The second downloader exists only if DownloadAllTemplates has run.
            if (vaultAllTemplatesDownloader != null) {
                vaultAllTemplatesDownloader.OnTemplatesDownloaded -= VaultAllTemplatesDownloadHandler;
                vaultAllTemplatesDownloader = null;
            }

            SheetProperties = null;
            UnitConversionsProvider = null;
            document = null;
            templateService = null;
            standardSheetSizeService = null;
        }

        /// <summary>
        /// Picks the standard size entry by name first, so StandardSizeName and ApplyTemplate have
        /// an entry. Then it starts the listed-template download and subscribes to scope changes.
        /// </summary>
        public void Init() {
            RefreshStandardSize();

            vaultTemplatesDownloader.GetDraftsmanSheetTemplatesFromVault(true);
            SheetPropertiesToolBar.SheetScopeChanged += SheetScopeChangedHandler;
        }

        /// <summary>
        /// Raises a change for UnitConversionsProvider only, so bindings that convert units read
        /// their values again.
        /// </summary>
        public void MeasurementSystemChanged() {
            OnPropertyChanged(nameof(UnitConversionsProvider));
        }

        public bool IsAnyServerTemplatePresent { get; private set; }
        public string ConnectionName { get; private set; }

        public SheetPropertiesToolBar SheetPropertiesToolBar { get; private set; }
        public SheetProperties SheetProperties { get; private set; }

        /// <summary>
        /// Reads the service list once and caches it; later calls return the same sequence.
        /// </summary>
        public IEnumerable<SheetSizeDescriptor> StandardSheetSizeItems {
            get { return standardSheetSizeItems ?? (standardSheetSizeItems = standardSheetSizeService.Sizes); }
        }
        /// <summary>
        /// Stays null until VaultTemplatesDownloadHandler has built the view.
        /// </summary>
        public ICollectionView TemplateItems { get { return templateItems; } }
        public bool IsLifecycleFeatureAvailable {
            get {
                if (!isLifecycleFeatureAvailable.HasValue) {
                    const string LIFECYCLE_FEATURE = "Melnotro_AFS_Lifecycle";

                    DXP.IEDMS_DXPServerManager manager = EDP.Utils.GetDXPServerManager();
                    DXP.IEDMS_DXPServerUserInfo userInfo = manager != null ? DXP.IEDMS_DXPServerManagerHelper.GetUserInfo(manager) : null;

                    // FeatureAllowed is reached only with user info; otherwise the null result is
                    // stored and the check runs again next time.
                    isLifecycleFeatureAvailable = userInfo?.FeatureAllowed(LIFECYCLE_FEATURE);
                }

                return isLifecycleFeatureAvailable.HasValue && isLifecycleFeatureAvailable.Value;
            }
        }
        /// <summary>
        /// False when nothing is selected, because the null location doesn't equal Server.
        /// </summary>
        public bool IsServerTemplate => selectedTemplate?.Location == TemplateLocation.Server;
        public Color RevisionStateColor {
            get { return revisionStateColor; }
            set {
                if (value != revisionStateColor) {
                    revisionStateColor = value;
                    OnPropertyChanged(nameof(RevisionStateColor));
                }
            }
        }

        /// <summary>
        /// FromArgb reads the int as AARRGGBB, and the swap takes the low byte as red. For example,
        /// 0x0000FF gives wfColor.B = 0xFF, so the result is R=255, G=0, B=0. FromRgb makes the
        /// result opaque and ignores the alpha byte.
        /// </summary>
        private Color PcbColorToColor(int pcbColor) {
            var wfColor = System.Drawing.Color.FromArgb(pcbColor);
            return System.Windows.Media.Color.FromRgb(wfColor.B, wfColor.G, wfColor.R);
        }

        /// <summary>
        /// The lifecycle state is looked up only for a server template that has a lifecycle GUID,
        /// when the feature is allowed; otherwise RevisionState and the color keep their values.
        /// The three notifications are raised on every call.
        /// </summary>
        private void UpdateTemplateServerState() {
            if (IsServerTemplate && !string.IsNullOrEmpty(selectedTemplate.LifeCycleStateGuid) && IsLifecycleFeatureAvailable) {
                DXP.IULB_LifeCycleState state = vaultTemplatesDownloader.GetLifeCycleStateByGUID(selectedTemplate.LifeCycleStateGuid);
                if (state != null) {
                    // The text color is parsed as hex, so "FF" gives 255 and, through
                    // PcbColorToColor, pure red. Text that isn't hex makes int.Parse throw a
                    // FormatException.
                    RevisionStateColor = PcbColorToColor(int.Parse(state.GetTextColor(), System.Globalization.NumberStyles.HexNumber));
                }
                // A missing state clears RevisionState but leaves the previous color.
                RevisionState = state?.GetHRID();
            }
            OnPropertyChanged(nameof(RevisionStatus));
            OnPropertyChanged(nameof(IsServerTemplate));
            OnPropertyChanged(nameof(IsTemplateOutOfDate));
        }

        /// <summary>
        /// The order matters. Clearing effectiveTemplate first makes IsTemplateOutOfDate false. The
        /// file name is stored before ApplyTemplate. ApplyTemplate has an effect only in
        /// FromTemplate mode with an existing file, and a null value passes a null name, which
        /// File.Exists rejects.
        /// </summary>
        public TemplateDescriptor SelectedTemplate {
            get => selectedTemplate;
            set {
                if (value != selectedTemplate) {
                    effectiveTemplate = null;
                    selectedTemplate = value;
                    TemplateFileName = value?.FileName;
                    ApplyTemplate(value?.FileName, value?.Location == TemplateLocation.Server);
                    UpdateTemplateServerState();
                    OnPropertyChanged(nameof(SelectedTemplate));
                }
            }
        }

        /// <summary>
        /// True only after VaultAllTemplatesDownloadHandler has found a newer listed revision and
        /// no new selection has been made since.
        /// </summary>
        public bool IsTemplateOutOfDate => effectiveTemplate != null && effectiveTemplate != selectedTemplate;
        
        public string TemplateFileName {
            get { return SheetProperties.TemplateFileName; }
            set {
                if (value != SheetProperties.TemplateFileName) {
                    SheetProperties.TemplateFileName = value;
                    OnPropertyChanged(nameof(TemplateFileName));
                }
            }
        }

        /// <summary>
        /// A null value only updates the field and the notification. A non-null value stores its
        /// name, re-resolves the entry by that name in ApplyStandardSize, copies its size into the
        /// properties, and pushes the change with the template cleared.
        /// </summary>
        public SheetSizeDescriptor StandardSizeName {
            get => standardSizeName;
            set {
                if (standardSizeName != value) {
                    standardSizeName = value;
                    OnPropertyChanged(nameof(StandardSizeName));
                    if (value != null) {
                        SheetProperties.StandardSizeName = value.Name;
                        ApplyStandardSize(false);
                        ApplyExplicitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// The equality test uses the raw value, and the clamp happens after it, so a value above
        /// the cap is stored as the cap.
        /// </summary>
        public double SheetWidth {
            get { return SheetProperties.Size.Width; }
            set {
                if (SheetProperties.Size.Width != value) {
                    ValidateSheetSize(ref value);
                    // The new Size keeps the current height; SheetHeight does the same with the
                    // width.
                    SheetProperties.Size = new Size(value, SheetHeight);
                    ApplyExplicitChanges();
                }
            }
        }
        public double SheetHeight {
            get { return SheetProperties.Size.Height; }
            set {
                if (SheetProperties.Size.Height != value) {
                    ValidateSheetSize(ref value);
                    SheetProperties.Size = new Size(SheetWidth, value);
                    ApplyExplicitChanges();
                }
            }
        }

        /// <summary>
        /// StandardSize picks the entry whose size equals the current size before falling back to
        /// the name. For example, if the current size equals some entry's size, that entry is
        /// chosen even when the stored name differs. FromTemplate re-applies the selected template.
        /// CustomSize changes only the clone and the view flags.
        /// </summary>
        public SheetSizingMode SheetSizingMode {
            get { return SheetProperties.SheetSizingMode; }
            set {
                if (SheetProperties.SheetSizingMode != value) {
                    SheetProperties.SheetSizingMode = value;
                    OnPropertyChanged(nameof(SheetSizingMode));
                    OnPropertyChanged(nameof(ShowCustomView));
                    OnPropertyChanged(nameof(ShowTemplateView));
                    OnPropertyChanged(nameof(ShowStandardView));
                    OnPropertyChanged(nameof(MarginsEnabled));
                    if (SheetProperties.SheetSizingMode == SheetSizingMode.StandardSize) {
                        ApplyStandardSize(true);
                        ApplyExplicitChanges();
                    }
                    if(SheetProperties.SheetSizingMode == SheetSizingMode.FromTemplate) {
                        ApplyTemplate(SelectedTemplate?.FileName, SelectedTemplate?.Location == TemplateLocation.Server);   
                    }
                }
            }
        }

        /// <summary>
        /// The zone setters pass false, so the page keeps its template while the zone values are
        /// pushed.
        /// </summary>
        public bool ShowZones {
            get { return SheetProperties.ShowZones; }
            set {
                if (SheetProperties.ShowZones != value) {
                    SheetProperties.ShowZones = value;
                    OnPropertyChanged(nameof(ShowZones));
                    ApplyExplicitChanges(false);
                }
            }
        }
        public int VerticalZoneCount {
            get { return SheetProperties.VerticalZoneCount; }
            set {
                if (SheetProperties.VerticalZoneCount != value) {
                    SheetProperties.VerticalZoneCount = value;
                    OnPropertyChanged(nameof(VerticalZoneCount));
                    ApplyExplicitChanges(false);
                }
            }
        }
        public int HorizontalZoneCount {
            get { return SheetProperties.HorizontalZoneCount; }
            set {
                if (SheetProperties.HorizontalZoneCount != value) {
                    SheetProperties.HorizontalZoneCount = value;
                    OnPropertyChanged(nameof(HorizontalZoneCount));
                    ApplyExplicitChanges(false);
                }
            }
        }

        /// <summary>
        /// Validation runs before the equality check and throws, leaving the margin unchanged. For
        /// example, with height 100 and bottom 30, a top of 80 gives 110 &gt; 100 and throws. The
        /// new Margin rebuilds all four sides from the current values.
        /// </summary>
        public double MarginTop {
            get { return SheetProperties.Margin.Top; }
            set {
                ValidateMargin(value);
                ValidateVerticalMargin(value, MarginBottom);
                if (SheetProperties.Margin.Top != value) {
                    SheetProperties.Margin = new Margin(value, SheetProperties.Margin.Left, SheetProperties.Margin.Bottom, SheetProperties.Margin.Right);
                    OnPropertyChanged(nameof(MarginTop));
                    ApplyExplicitChanges();
                }
            }
        }
        public double MarginLeft {
            get { return SheetProperties.Margin.Left; }
            set {
                ValidateMargin(value);
                ValidateHorizontalMargin(value, MarginRight);
                if (SheetProperties.Margin.Left != value) {
                    SheetProperties.Margin = new Margin(SheetProperties.Margin.Top, value, SheetProperties.Margin.Bottom, SheetProperties.Margin.Right);
                    OnPropertyChanged(nameof(MarginLeft));
                    ApplyExplicitChanges();
                }
            }
        }
        public double MarginBottom {
            get { return SheetProperties.Margin.Bottom; }
            set {
                ValidateMargin(value);
                ValidateVerticalMargin(MarginTop, value);
                if (SheetProperties.Margin.Bottom != value) {
                    SheetProperties.Margin = new Margin(SheetProperties.Margin.Top, SheetProperties.Margin.Left, value, SheetProperties.Margin.Right);
                    OnPropertyChanged(nameof(MarginBottom));
                    ApplyExplicitChanges();
                }
            }
        }
        public double MarginRight {
            get { return SheetProperties.Margin.Right; }
            set {
                ValidateMargin(value);
                ValidateHorizontalMargin(MarginLeft, value);
                if (SheetProperties.Margin.Right != value) {
                    SheetProperties.Margin = new Margin(SheetProperties.Margin.Top, SheetProperties.Margin.Left, SheetProperties.Margin.Bottom, value);
                    OnPropertyChanged(nameof(MarginRight));
                    ApplyExplicitChanges();
                }
            }
        }

        /// <summary>
        /// These flags come only from the mode; the SheetSizingMode setter and Refresh raise their
        /// notifications.
        /// </summary>
        public bool ShowCustomView { get { return SheetSizingMode == SheetSizingMode.CustomSize; } }
        public bool ShowTemplateView { get { return SheetSizingMode == SheetSizingMode.FromTemplate; } }
        public bool ShowStandardView { get { return SheetSizingMode == SheetSizingMode.StandardSize; } }
        public bool MarginsEnabled { get { return !(SheetSizingMode == SheetSizingMode.FromTemplate); } }

        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; private set; }

        /// <summary>
        /// Each command is created on the first read and reused after that.
        /// </summary>
        public ICommand UpdateTemplateCommand =>
            updateTemplateCommand ?? (updateTemplateCommand = new RelayCommand<object>(UpdateTemplate));
        public ICommand BrowseTemplatesCommand =>
            browseTemplatesCommand ?? (browseTemplatesCommand = new RelayCommand<object>(BrowseTemplates));

        public string RevisionStatus => IsTemplateOutOfDate ? OutOfDate : UpToDate;

        /// <summary>
        /// Each kind is read as [0] display name and [1] extension with its dot. For example, two
        /// kinds {"A", ".a"} and {"B", ".b"} give "All supported files (*.a;*.b)|*.a;*.b|A
        /// (*.a)|*.a|B (*.b)|*.b".
        /// </summary>
        private string GetSheetTemplateDocumentsFilter() {
            var extFilter = string.Join(";", Constants.SupportedSheetTemplateDocumentKinds.Select(x => "*" + x[1]));
            var displayFilter = string.Join("|", Constants.SupportedSheetTemplateDocumentKinds.Select(x => $"{x[0]} (*{x[1]})|*{x[1]}"));
            return $"All supported files ({extFilter})|{extFilter}|{displayFilter}";
        }

        private void BrowseTemplates(object obj) {
            var dialog = new OpenFileDialog {
                FileName = SheetProperties.TemplateFileName,
                InitialDirectory = preferencesService.DocumentTemplatesLocation,
                Filter = GetSheetTemplateDocumentsFilter()
            };
          
            // Cancelling leaves the file name, selection and document unchanged.
            if (dialog.ShowDialog() == DialogResult.OK) {
                SheetProperties.TemplateFileName = dialog.FileName;
                // A browsed file is never tied to a listed descriptor; it gets its own local
                // descriptor, so IsServerTemplate becomes false and later re-applies use this file.
                RevisionState = null;
                SelectedTemplate = new TemplateDescriptor(Path.GetFileNameWithoutExtension(dialog.FileName), dialog.FileName, null, TemplateLocation.Local);
            }
        }

        /// <summary>
        /// With a newer revision known, confirming selects it through the setter, which applies it.
        /// Otherwise, confirming re-reads the selected file, but only if it still exists on disk.
        /// </summary>
        private void UpdateTemplate(object obj) {
            if (effectiveTemplate != null) {
                bool confirmed = Melnotro.Controls.Wpf.MessageBox.ConfirmNoYes("Update template to latest revision?", "Confirm", null);

                if (confirmed) {
                    SelectedTemplate = effectiveTemplate;
                    effectiveTemplate = null;
                }
            }
            else {
                bool confirmed = Melnotro.Controls.Wpf.MessageBox.ConfirmNoYes("Reload current template?", "Confirm", null);

                if (confirmed) {
                    if (!string.IsNullOrEmpty(SelectedTemplate?.FileName) && File.Exists(SelectedTemplate.FileName)) {
                        ApplyTemplate(SelectedTemplate.FileName, SelectedTemplate.Location == TemplateLocation.Server);
                    }
                }
            }
        }

        /// <summary>
        /// The match compares bare file names, so a revision is taken from any folder if its name
        /// equals the sheet template's name. The descriptor goes into the field, skipping the
        /// setter, so the older template isn't applied again. templateItems is already built here,
        /// because only VaultTemplatesDownloadHandler calls DownloadAllTemplates, and it does so
        /// after setting the view.
        /// </summary>
        private void VaultAllTemplatesDownloadHandler(IEnumerable<DXP.IULB_ItemRevision> itemRevisions) {
            string originalFilename = Path.GetFileName(SheetProperties.TemplateFileName);
            var oldTemplateRevision =
                itemRevisions.FirstOrDefault(x => Path.GetFileName(x.GetParameterByName("FileName")) == originalFilename);

            if(oldTemplateRevision != null) {
                string filePath = oldTemplateRevision.GetParameterByName("FileName");
                string title = oldTemplateRevision.GetParameterByName("DisplayName");

                if (!string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(title)) {
                    selectedTemplate = new TemplateDescriptor(title, filePath, oldTemplateRevision.GetParameterByName("GroupName"), TemplateLocation.Server);
                    if (selectedTemplate != null) {
                        selectedTemplate.LifeCycleStateGuid = oldTemplateRevision.GetLifeCycleStateGUID();

                        // Every revision of the same vault item is gathered. The first listed
                        // descriptor whose full path equals one of their file names becomes
                        // effectiveTemplate, and null if none is listed.
                        var sameItem = itemRevisions.Where(x => x.GetItemGUID() == oldTemplateRevision.GetItemGUID());
                        var sameItemFileNames = sameItem.Select(y => y.GetParameterByName("FileName")).ToArray();
                        effectiveTemplate =
                            templateItems.SourceCollection.OfType<TemplateDescriptor>().FirstOrDefault(x =>
                                sameItemFileNames.Any(y => y == x.FileName));

                        UpdateTemplateServerState();
                    }
                }
                
                // Raised even when no descriptor was built, so the selection binding re-reads the
                // field.
                OnPropertyChanged(nameof(SelectedTemplate));
                if (selectedTemplate != null) {
                    // Replaces the stored path with the full path from the vault revision.
                    TemplateFileName = selectedTemplate.FileName;
                }
            }
        }

        public string RevisionState
        {
            get => revisionState;
            set
            {
                if (revisionState != value) {
                    revisionState = value;
                    OnPropertyChanged(nameof(RevisionState));
                }
            }
        }

        /// <summary>
        /// The downloader and its handler subscription are created once; each call starts another
        /// download with false.
        /// </summary>
        private void DownloadAllTemplates()
        {
            if (vaultAllTemplatesDownloader == null) {
                vaultAllTemplatesDownloader = new VaultTemplatesDownloader();
                vaultAllTemplatesDownloader.OnTemplatesDownloaded += VaultAllTemplatesDownloadHandler;
            }

            vaultAllTemplatesDownloader.GetDraftsmanSheetTemplatesFromVault(false);
        }
        
        /// <summary>
        /// A server revision is listed only when both FileName and DisplayName are non-empty.
        /// IsAnyServerTemplatePresent is computed before local files are added, so it counts server
        /// entries only.
        /// </summary>
        private void VaultTemplatesDownloadHandler(IEnumerable<DXP.IULB_ItemRevision> itemRevisions) {
            List<TemplateDescriptor> templateFiles = new List<TemplateDescriptor>();

            if (itemRevisions.Any()) {
                foreach (var itemRevision in itemRevisions) {
                    string filePath = itemRevision.GetParameterByName("FileName");
                    string title = itemRevision.GetParameterByName("DisplayName");

                    if (!string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(title)) {
                        var descriptor = new TemplateDescriptor(title, filePath, itemRevision.GetParameterByName("GroupName"), TemplateLocation.Server) {
                            LifeCycleStateGuid = itemRevision.GetLifeCycleStateGUID()
                        };

                        templateFiles.Add(descriptor);
                    }
                }
            }

            IsAnyServerTemplatePresent = templateFiles.Any();
            OnPropertyChanged(nameof(IsAnyServerTemplatePresent));

            // Local templates
            if (IsLocalTemplatesAvailable()) {
                // Only the top level of the preferences template folder is searched, and only for
                // the two extensions below, each with its own group name.
                string templatesDir = preferencesService.DocumentTemplatesLocation;
                if (Directory.Exists(templatesDir)) {
                    foreach (var filePath in Directory.EnumerateFiles(templatesDir, "*.DwsDot",
                        SearchOption.TopDirectoryOnly)) {
                        templateFiles.Add(new TemplateDescriptor(Path.GetFileNameWithoutExtension(filePath),
                            filePath, "Draftsman Templates", TemplateLocation.Local));
                    }

                    foreach (var filePath in Directory.EnumerateFiles(templatesDir, "*.SCHDOT",
                        SearchOption.TopDirectoryOnly)) {
                        templateFiles.Add(new TemplateDescriptor(Path.GetFileNameWithoutExtension(filePath),
                            filePath, "SCH Templates", TemplateLocation.Local));
                    }
                }
            }

            // The view wraps the sorted sequence: by location, then group, then display name.
            templateItems = CollectionViewSource.GetDefaultView(templateFiles
                .OrderBy(i => i.Location)
                .ThenBy(i => i.GroupName)
                .ThenBy(i => i.DisplayName));

            // Grouping by location is added only when server entries exist. Grouping by group name
            // is added only when both local group names appear among the entries.
            if (IsAnyServerTemplatePresent) {
                templateItems.GroupDescriptions.Add(new PropertyGroupDescription(nameof(TemplateDescriptor.Location)));
            }

            if (templateFiles.Any(t => t.GroupName == "Draftsman Templates")) {
                if (templateFiles.Any(t => t.GroupName == "SCH Templates")) {
                    templateItems.GroupDescriptions.Add(
                        new PropertyGroupDescription(nameof(TemplateDescriptor.GroupName)));
                }
            }

            OnPropertyChanged(nameof(TemplateItems));
            // The sheet's template is matched by bare file name, and the field is set directly, so
            // the template isn't applied again. A match then replaces the stored path with the
            // listed one.
            selectedTemplate = templateFiles.FirstOrDefault(fd =>
                Path.GetFileName(fd.FileName) == Path.GetFileName(SheetProperties.TemplateFileName));

            OnPropertyChanged(nameof(SelectedTemplate));

            if (selectedTemplate != null) {
                UpdateTemplateServerState();
                TemplateFileName = selectedTemplate?.FileName;
            }
            else if(!string.IsNullOrEmpty(SheetProperties.TemplateFileName) && IsAnyServerTemplatePresent) {
                DownloadAllTemplates();
            }

            // ConnectionName is null when no enterprise vault is returned.
            ConnectionName = DXP.IEDMS_DXPServerManagerHelper.GetEnterpriseVault(EDP.Utils.GetDXPServerManager())
                ?.GetHRID();

            OnPropertyChanged(nameof(ConnectionName));
        }


        /// <summary>
        /// Re-applies the current settings under the new scope: the template in FromTemplate mode,
        /// otherwise the explicit values with the template cleared.
        /// </summary>
        private void SheetScopeChangedHandler(object sender, EventArgs e) {
            if (SheetSizingMode == SheetSizingMode.FromTemplate) {
                ApplyTemplate(SelectedTemplate?.FileName, SelectedTemplate?.Location == TemplateLocation.Server);
            }
            else {
                ApplyExplicitChanges();
            }
        }

        /// <summary>
        /// Does nothing unless the mode is FromTemplate and the file exists; File.Exists is false
        /// for null or empty names. On success, Refresh reloads the clone from the current page,
        /// which replaces any unapplied edits in it.
        /// </summary>
        private void ApplyTemplate(string fileName, bool? fromServer) {
            if (SheetProperties.SheetSizingMode != SheetSizingMode.FromTemplate) {
                return;
            }

            if (!File.Exists(fileName)) {
                return;
            }

            var sheetPropertiesFromTemplate = templateService.GetSheetPropertiesFromTemplate(fileName);
            sheetPropertiesFromTemplate.SheetSizingMode = SheetSizingMode.FromTemplate;
            // Needs standardSizeName to be set. RefreshStandardSize in Init guarantees this unless
            // the size list is empty, in which case this line throws.
            sheetPropertiesFromTemplate.StandardSizeName = standardSizeName.Name;
            
            // A scope other than these two applies nothing, but the call still reports analytics
            // and marks the document modified.
            switch (SheetPropertiesToolBar.SheetScope) {
                case SheetPropertyApplicationScope.CurrentPage:
                    sheetPropertiesService.ApplySheetPropertiesToPage(sheetPropertiesFromTemplate, document.CurrentPage);
                    templateService.ApplySheetTemplateToPage(document.CurrentPage, sheetPropertiesFromTemplate.TemplateFileName, true);
                    break;
                case SheetPropertyApplicationScope.EntireDocument:
                    sheetPropertiesService.ApplySheetPropertiesTgalbeVio(sheetPropertiesFromTemplate, document);
                    templateService.ApplySheetTemplateTgalbeVio(document, sheetPropertiesFromTemplate.TemplateFileName);
                    break;
            }

            ReportApplyTemplateAnalytics(fromServer);
            
            document.IsModified = true;
            Refresh();
        }

        /// <summary>
        /// The properties are pushed first. With clearTemplates true, the page or document is then
        /// switched to explicit sizing; only the zone setters pass false.
        /// </summary>
        private void ApplyExplicitChanges(bool clearTemplates = true) {
            switch (SheetPropertiesToolBar.SheetScope) {
                case SheetPropertyApplicationScope.CurrentPage:
                    sheetPropertiesService.ApplySheetPropertiesToPage(SheetProperties, document.CurrentPage);
                    if (clearTemplates) {
                        templateService.ApplyExplicitSizeToPage(document.CurrentPage);
                    }
                    break;
                case SheetPropertyApplicationScope.EntireDocument:
                    sheetPropertiesService.ApplySheetPropertiesTgalbeVio(SheetProperties, document);
                    if (clearTemplates) {
                        templateService.ApplyExplicitSizeTgalbeVio(document);
                    }
                    break;
            }

            document.IsModified = true;
        }

        /// <summary>
        /// Zero is accepted; only negative margins throw.
        /// </summary>
        private void ValidateMargin(double marginValue) {
            if (marginValue < 0) {
                throw new Exception("Margins must have positive values");
            }
        }

        /// <summary>
        /// The sum is checked against the current width, and equality is allowed. For example, with
        /// width 200, a left margin of 120 and a right margin of 90 give 210 and throw.
        /// </summary>
        private void ValidateHorizontalMargin(double left, double right) {
            if ((left + right) > SheetWidth) {
                throw new Exception("Horizontal margins cannot exceed sheet width");
            }
        }

        private void ValidateVerticalMargin(double top, double bottom) {
            if ((top + bottom) > SheetHeight) {
                throw new Exception("Vertical margins cannot exceed sheet height");
            }
        }

        /// <summary>
        /// RefreshStandardSize may replace the entry first. Its size is then copied into the
        /// properties, and width and height are notified because this bypasses their setters.
        /// </summary>
        private void ApplyStandardSize(bool bySize = false) {
            RefreshStandardSize(bySize);

            SheetProperties.Size = standardSizeName.Size;
            OnPropertyChanged(nameof(SheetWidth));
            OnPropertyChanged(nameof(SheetHeight));
        }

        /// <summary>
        /// The lookup has three steps: by size when bySize is set, then by stored name, then the
        /// first entry. For example, an unknown name with bySize false falls through to the first
        /// entry. The result is null only when the size list is empty.
        /// </summary>
        private void RefreshStandardSize(bool bySize = false) {
            if (bySize) {
                standardSizeName = StandardSheetSizeItems.FirstOrDefault(i => i.Size == SheetProperties.Size);
            }

            if (!bySize || standardSizeName == null) {
                standardSizeName =
                    StandardSheetSizeItems.FirstOrDefault(i => string.Equals(i.Name, SheetProperties.StandardSizeName));
            }

            if (standardSizeName == null) {
                standardSizeName = StandardSheetSizeItems.FirstOrDefault();
            }
            OnPropertyChanged(nameof(StandardSizeName));
        }

        /// <summary>
        /// Replaces SheetProperties with a new clone of the current page's properties and notifies
        /// every bound property, so the view shows what the page now holds.
        /// </summary>
        public void Refresh() {
            SheetProperties = document.CurrentPage.SheetProperties.Clone() as SheetProperties;

            RefreshStandardSize();

            OnPropertyChanged(nameof(HorizontalZoneCount));
            OnPropertyChanged(nameof(MarginBottom));
            OnPropertyChanged(nameof(MarginLeft));
            OnPropertyChanged(nameof(MarginRight));
            OnPropertyChanged(nameof(MarginTop));
            OnPropertyChanged(nameof(SelectedTemplate));
            OnPropertyChanged(nameof(SheetHeight));
            OnPropertyChanged(nameof(SheetSizingMode));
            OnPropertyChanged(nameof(SheetWidth));
            OnPropertyChanged(nameof(ShowCustomView));
            OnPropertyChanged(nameof(ShowStandardView));
            OnPropertyChanged(nameof(ShowTemplateView));
            OnPropertyChanged(nameof(ShowZones));
            OnPropertyChanged(nameof(StandardSheetSizeItems));
            OnPropertyChanged(nameof(TemplateFileName));
            OnPropertyChanged(nameof(TemplateItems));
            OnPropertyChanged(nameof(UnitConversionsProvider));
            OnPropertyChanged(nameof(VerticalZoneCount));
            OnPropertyChanged(nameof(MarginsEnabled));
        }

        /// <summary>
        /// The limit is converted to points on each call; a larger value is lowered to it, and
        /// smaller or negative values pass unchanged.
        /// </summary>
        private void ValidateSheetSize(ref double value) {
            var maxSizeUnit = measurementUnitsService.UnitsToPoints(MaxSheetSizeValue, MaxSheetSizeUnit);

            if (value > maxSizeUnit) {
                value = maxSizeUnit;
            }
        }

        /// <summary>
        /// A null location skips tracking, as does a missing or disabled monitor. Otherwise the
        /// feature is "ApplyTemplate.Server" or "ApplyTemplate.Local" under "DraftsmanSheet".
        /// </summary>
        private void ReportApplyTemplateAnalytics(bool? templateFromServer) {
            if (!templateFromServer.HasValue) {
                return;
            }

            var monitor = DXP.GlobalVars.AnalyticsMonitor;
            if (monitor?.GetEnabled() != true) {
                return;
            }

            string location = templateFromServer.GetValueOrDefault() ? "Server" : "Local";
            string feature = "ApplyTemplate." + location;

            monitor.TrackFeature("DraftsmanSheet", feature);
        }

        /// <summary>
        /// Local templates are listed only when the workspace template source is any (the default)
        /// or local setting; a missing workspace or preferences object counts as unavailable.
        /// </summary>
        private bool IsLocalTemplatesAvailable() {
            return (GlobalVars.Client?.GetDXPWorkspace() as EDP.IWorkspace)?.DM_Preferences()?.GetTemplateSource() == TTemplateSource.tsAny ||
                (GlobalVars.Client?.GetDXPWorkspace() as EDP.IWorkspace)?.DM_Preferences()?.GetTemplateSource() == TTemplateSource.tsLocal;
        }
    }
}
