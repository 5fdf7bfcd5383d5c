using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Preferences;
using Melnotro.Designer.PcbDrawing.Util;
using Color = System.Windows.Media.Color;
using DrawingDocument = Melnotro.Designer.PcbDrawing.Contracts.DrawingDocument;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class DrawingDocumentOptionsViewModel:ViewModelBase
    {
        /// <summary>
        /// The drawing document owner of the drawing document options instance.
        /// </summary>
        private DrawingDocument document;

        /// <summary>
        /// The component composition service instance.
        /// </summary>
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// The graphic resources service instance.
        /// </summary>
        [Import]
        private IGraphicResourcesService graphicResourcesService;

        /// <summary>
        /// Gets or sets the instance of the board discovery service which
        /// performs the actual discovery of the boards.
        /// </summary>
        [Import]
        private IBoardDiscoveryService boardDiscoveryService;

        /// <summary>
        /// The instance of the drawing document UI service which performs
        /// operations on drawing document UI and gets the appropriate UI for
        /// a drawing document.
        /// </summary>
        [Import]
        private IDrawingDocumentUiService drawingDocumentUiService;

        /// <summary>
        /// The instance of the standard values service which provides access
        /// to the application-wide values like zoom or snapping values.
        /// </summary>
        [Import]
        private IStandardValuesService standardValuesService;

        /// <summary>
        /// The instance of the commands service instance.
        /// </summary>
        [Import]
        private ICommandsService commandsService;
       
        /// <summary>
        /// The document options UI service which performs actions over document options.
        /// </summary>
        [Import]
        private IDocumentOptionsUiService documentOptionsUiService;

        /// <summary>
        /// The measurement units service instance.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// The runtime properties service instance.
        /// </summary>
        [Import]
        private IRuntimeProperties runtimeProperties;

        /// <summary>
        /// List of <see cref="PathContainer" /> instances representing PCB documents
        /// associated with the current drawing document.
        /// </summary>
        private List<PathContainer> pcbDocuments;

        /// <summary>
        /// Gets the initialized instance of the drawing document options view model.
        /// Creates the sub-view models for the parameters, sheet properties, dash patterns and line thickness.
        /// </summary>
        /// <param name="document">
        /// The drawing document owner of the drawing document options instance.
        /// </param>
        /// <param name="componentCompositionService">
        /// The component composition service instance which contains MEF composition container.
        /// </param>
        public DrawingDocumentOptionsViewModel(DrawingDocument document, IComponentCompositionService componentCompositionService)
        {
            this.document = document;
            // These subscriptions are removed in Dispose. Without Dispose the document keeps this
            // view model alive.
            this.document.PropertyChanged += DocumentPropertyChanged;
            this.document.BoardData.DataChanged += BoardDataChanged;

            DocumentOptions = document.DocumentOptions;
            DocumentOptions.PropertyChanged += DocumentOptionsPropertyChanged;
            this.componentCompositionService = componentCompositionService;

            UnitConversionsProvider = new DocumentMeasurementUnitConversionsProvider(document, this.componentCompositionService);

            ParametersViewModel = new ParameterDocumentOptionsViewModel(document);
            SheetProperties = new SheetPropertiesViewModel(document, componentCompositionService);
            DashPatternOptions = new DashPatternOptionsViewModel(document);
            LineThicknessOptions = new LineThicknessOptionsViewModel(document, UnitConversionsProvider, this.componentCompositionService.Resolve<IMeasurementUnitsService>(), this.componentCompositionService.Resolve<IPrimitiveDefaultsService>());


            // and finally populate the defaults with MEF exported services
            componentCompositionService.SatisfyImportsOnce(ParametersViewModel);
            // Only these two sub view models get MEF imports. The dash pattern and line thickness
            // models are built from explicitly passed services instead.
            componentCompositionService.SatisfyImportsOnce(SheetProperties);

            StateGroups = new StateGroupCollection(GetType().Name, componentCompositionService.Resolve<IViewGroupService>());

            // This is subscribed last so that no template change can call ParametersViewModel
            // before construction has finished.
            SheetProperties.PropertyChanged += SheetPropertiesPropertyChanged;
        }

        /// <summary>
        /// Releases all the resources owned by the drawing document options instance.
        /// </summary>
        public override void Dispose()
        {
            SheetProperties.PropertyChanged -= SheetPropertiesPropertyChanged;
            document.PropertyChanged -= DocumentPropertyChanged;
            document.BoardData.DataChanged -= BoardDataChanged;
            // The document is detached only after its events are unsubscribed, because the
            // unsubscription goes through this field.
            document = null;
            DocumentOptions.PropertyChanged -= DocumentOptionsPropertyChanged;
            DocumentOptions = null;
            componentCompositionService = null;
            UnitConversionsProvider = null;
            ParametersViewModel?.Dispose();
            SheetProperties?.Dispose();
            DashPatternOptions?.Dispose();
            LineThicknessOptions?.Dispose();
        }

        /// <summary>
        /// Initializes the state of the drawing document options instance.
        /// Initializes the sub view-models for parameters and sheet properties.
        /// </summary>
        public void Init()
        {
            // PcbDocuments is null when the document has no UI or the project has no boards. In
            // that case the source and variant selection are skipped, but the sub view models are
            // still initialised.
            if (PcbDocuments != null)
            {
                // get the actual instance from PcbDocuments list instead of a copy
                var currentDocumentName = document.SourceDocumentName;
                // Find returns null when the document's source is not among the discovered boards.
                // The selection then stays null and PcbVariants falls back to the empty variant
                // list.
                SourceDocumentName = PcbDocuments.Find(n => n.FullName == currentDocumentName);
                UpdateSelectedAssemblyVariant();
            }
            ParametersViewModel.Init();
            SheetProperties.Init();
        }

        public string DisplayName => "Document Options";

        public string ItemTypeName => "DraftsmanDocument";

        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; private set; }

        /// <summary>
        /// Gets the drawing document options instance.
        /// </summary>
        public DrawingDocumentOptions DocumentOptions { get; private set; }

        /// <summary>
        /// Gets the graphic resources service instance.
        /// </summary>
        public IGraphicResourcesService GraphicResourcesService => graphicResourcesService;

        /// <summary>
        /// Gets the list of <see cref="PathContainer" /> instances representing paths to
        /// PCB documents associated with the current drawing document.
        /// </summary>
        public List<PathContainer> PcbDocuments => pcbDocuments ?? (pcbDocuments = GetPcbDocuments());

        /// <summary>
        /// Gets the names of the PCB variants associated with the current
        /// drawing document source PCB document.
        /// </summary>
        public IEnumerable<string> PcbVariants => GetVariantByPcbDocument();


        /// <summary>
        /// Gets the list of scale instances of the supported measurement units by the application.
        /// </summary>
        public IEnumerable<Scale> ScaleItems => standardValuesService.StandardViewScales;
        
        /// <summary>
        /// Return the non fitted component display mode instances.
        /// </summary>
        public IEnumerable<object> NonFittedComponentDisplayModeItems => typeof(NonFittedComponentDisplayMode).GetEnumValues().Cast<object>();

        /// <summary>
        /// Gets the supported measurement system instances.
        /// </summary>
        private IEnumerable<object> measurementSystemItems;
        public IEnumerable<object> MeasurementSystemItems => measurementSystemItems ?? (measurementSystemItems = typeof(MeasurementSystem).GetEnumValues().Cast<object>());

        /// <summary>
        /// Gets the decimal separator items.
        /// </summary>
        private IEnumerable<string> decimalSeparatorItems;
        /// <summary>
        /// The separators are offered as literal characters, and the selected string is stored in
        /// DecimalSeparator as it is.
        /// </summary>
        public IEnumerable<object> DecimalSeparatorItems => decimalSeparatorItems ?? (decimalSeparatorItems = new[] { ".", "," });

        /// <summary>
        /// Gets the origin items.
        /// </summary>
        private IEnumerable<object> originItems;
        public IEnumerable<object> OriginItems => originItems ?? (originItems = typeof(ZoneOrigin).GetEnumValues().Cast<object>());

        /// <summary>
        /// Gets the letter position items.
        /// </summary>
        private IEnumerable<object> zoneLetterPositionItems;
        public IEnumerable<object> ZoneLetterPositionItems => zoneLetterPositionItems ?? (zoneLetterPositionItems = typeof(ZoneLetterPosition).GetEnumValues().Cast<object>());
        
        /// <summary>
        /// Gets the standard number precisions.
        /// </summary>
        public IEnumerable<NumberPrecision> NumberPrecisionItems => standardValuesService.SupportedNumberPrecisions;

        /// <summary>
        /// Gets or sets the source document name of the current PCB document.
        /// </summary>
        private PathContainer sourceDocumentName;
        public PathContainer SourceDocumentName
        {
            get => sourceDocumentName;
            set
            {
                // Reference equality is used because Init takes the instance from the PcbDocuments
                // list. A PathContainer with the same FullName but a different instance still
                // counts as a change.
                if (ReferenceEquals(sourceDocumentName, value))
                    return;

                var previousSourceDocumentName = sourceDocumentName;
                sourceDocumentName = value;

                // The change is forwarded to the UI service only when the new non-null selection
                // differs from the document's current source. Setting
                // it from null during Init, or back to the document's own value, only updates the
                // field.
                if (!(value is null) && sourceDocumentName.FullName != document.SourceDocumentName)
                {
                    // When the switch is refused, the field already holds the rejected value. The
                    // previous selection is restored later at ContextIdle priority so that the
                    // bound control has finished its own update and can then re-read the restored
                    // value. No notification is raised here.
                    if (!documentOptionsUiService.ChangeSourceDocument(document, value.FullName))
                    {
                        // We need the UI to refresh without the error
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(
                            new System.Action(() => ResetSelectedSourceDocumentName(previousSourceDocumentName)),
                            System.Windows.Threading.DispatcherPriority.ContextIdle);
                        return;
                    }
                }

                OnPropertyChanged(nameof(SourceDocumentName));
                OnPropertyChanged(nameof(PcbVariants));
            }
        }

        private void ResetSelectedSourceDocumentName(PathContainer previousSourceDocument)
        {
            // not calling setter to avoid further notification
            sourceDocumentName = previousSourceDocument;
            OnPropertyChanged(nameof(SourceDocumentName));
        }

        private void UpdateBoard()
        {
            var documentUi = drawingDocumentUiService.GetDocumentUi(document);
            documentUi.Actions.UpdateBoard();
        }

        /// <summary>
        /// Gets the sub-view model for parameters.
        /// </summary>
        public ParameterDocumentOptionsViewModel ParametersViewModel { get; private set; }

        /// <summary>
        /// Gets the sub-view model for the sheet properties.
        /// </summary>
        public SheetPropertiesViewModel SheetProperties { get; private set; }

        /// <summary>
        /// Gets the sub-view model for the dash pattern options.
        /// </summary>
        public DashPatternOptionsViewModel DashPatternOptions { get; private set; }

        /// <summary>
        /// Gets the sub-view model for the line thickness options.
        /// </summary>
        public LineThicknessOptionsViewModel LineThicknessOptions { get; private set; }

        public string VariantAssembly
        {
            get => DocumentOptions.AssemblyVariant;
            set
            {
                // A null value is ignored so that a combo box clearing its selection, or a failed
                // lookup in UpdateSelectedAssemblyVariant, never wipes the stored assembly
                // variant.
                if (value is null)
                {
                    return;
                }

                if (DocumentOptions.AssemblyVariant != value)
                {
                    DocumentOptions.AssemblyVariant = value;
                    OnPropertyChanged();
                    // This runs on every real change, including ones made from
                    // UpdateSelectedAssemblyVariant. The variant is written straight to
                    // DocumentOptions rather than through a command, so it is not added to the
                    // undo history.
                    UpdateBoard();
                }
            }
        }
        
        /// <summary>
        /// Returns the list of <see cref="PathContainer" /> associated with the
        /// current drawing document.
        /// </summary>
        private List<PathContainer> GetPcbDocuments()
        {
            var pcbDocuments = new List<PathContainer>();

            var documentUi = drawingDocumentUiService.GetDocumentUi(document);
            if (documentUi is null)
            {
                return null;
            }
            
            var boardNames = boardDiscoveryService.GetProjectBoardNames(documentUi.DxpServerDocument);
            // This returns null rather than an empty list. The PcbDocuments getter therefore
            // retries discovery on each read until boards are found.
            if (!boardNames.Any())
            {
                return null;
            }

            foreach (var pcbDocument in boardNames)
            {
                pcbDocuments.Add(new PathContainer(pcbDocument));
            }

            // An additional board file is offered only when the document creates a path for it and
            // that file exists on disk. It is appended after the project's own boards.
            var pathContainer = document.CreateAdditionalPcbDocument(true);
            if (!string.IsNullOrEmpty(pathContainer) && System.IO.File.Exists(pathContainer))
            {
                pcbDocuments.Add(new PathContainer(pathContainer));
            }

            return pcbDocuments;
        }

        /// <summary>
        /// Returns the names of the variants associated with the currently set
        /// <see cref="SourceDocumentName" />.
        /// </summary>
        private IEnumerable<string> GetVariantByPcbDocument()
        {
            if (SourceDocumentName is null)
                return VariantHelper.GetVariantList(Enumerable.Empty<Variant>(), null).ToArray().Select(v=>v.Variant.Name);
            return VariantHelper.GetVariantList(boardDiscoveryService, SourceDocumentName.FullName).ToArray().Select(v=>v.Variant.Name);
        }

        private void UpdateSelectedAssemblyVariant()
        {
            // This picks the document's assembly variant, or NoVariant's name when none is set,
            // only if the current source board lists that name. Otherwise the result is null, and
            // the VariantAssembly setter ignores null, so the stored variant is kept.
            var activeVariant = GetVariantByPcbDocument().FirstOrDefault(x => x == (document?.DocumentOptions?.AssemblyVariant ?? Variant.NoVariant.Name));
            VariantAssembly = activeVariant;
        }

        /// <summary>
        /// Gets or sets the measurement system to use to represent numbers' unit.
        /// </summary>
        public MeasurementSystem MeasurementSystem
        {
            get => document.MeasurementSystem;
            set
            {
                if (document.MeasurementSystem != value)
                {
                    document.MeasurementSystem = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(UnitConversionsProvider));
                    // The manual snapping text is formatted in the document's units, so it must be
                    // re-read when the measurement system changes.
                    OnPropertyChanged(nameof(SnappingDistanceManual));
                    SheetProperties.MeasurementSystemChanged();
                    LineThicknessOptions.MeasurementSystemChanged();
                }
            }
        }

        /// <summary>
        /// Gets the state of state group collection instance.
        /// </summary>
        public StateGroupCollection StateGroups { get; }
        
        private const string SelectedTabIndexPropertyName = nameof(DrawingDocumentOptionsViewModel) + "." + nameof(SelectedTabIndex);
        public int SelectedTabIndex
        {
            // The tab index is kept in runtime properties under a key shared by all instances, so
            // reopening the panel for any document restores the last tab.
            get => runtimeProperties.Get<int>(SelectedTabIndexPropertyName);
            set => runtimeProperties.Set(SelectedTabIndexPropertyName, value);
        }
        
        #region document properties access

        // general properties
        public bool IterateZonesAcrossSheets
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public ZoneOrigin ZoneOrigin
        {
            get => GetPropertyDocumentOptions<ZoneOrigin>();
            set => SetPropertyDocumentOptions(value);
        }

        public ZoneLetterPosition ZoneLetterPosition
        {
            get => GetPropertyDocumentOptions<ZoneLetterPosition>();
            set => SetPropertyDocumentOptions(value);
        }
        

        public int PrimaryNominalPrecision
        {
            get => GetPropertyDocumentOptions<int>();
            set => SetPropertyDocumentOptions(value);
        }

        /// <summary>
        /// Returns null when the stored precision matches no standard value.
        /// </summary>
        public NumberPrecision PrimaryNominalPrecisionItem => standardValuesService.StandardNumberPrecisions.FirstOrDefault(x => x.Value == PrimaryNominalPrecision);

        public int PrimaryTolerancePrecision
        {
            get => GetPropertyDocumentOptions<int>();
            set => SetPropertyDocumentOptions(value);
        }

        public NumberPrecision PrimaryTolerancePrecisionItem => standardValuesService.StandardNumberPrecisions.FirstOrDefault(x => x.Value == PrimaryTolerancePrecision);
        
        public int DualNominalPrecision
        {
            get => GetPropertyDocumentOptions<int>();
            set => SetPropertyDocumentOptions(value);
        }

        public NumberPrecision DualNominalPrecisionItem => standardValuesService.StandardNumberPrecisions.FirstOrDefault(x => x.Value == DualNominalPrecision);
        
        public int DualTolerancePrecision
        {
            get => GetPropertyDocumentOptions<int>();
            set => SetPropertyDocumentOptions(value);
        }

        public NumberPrecision DualTolerancePrecisionItem => standardValuesService.StandardNumberPrecisions.FirstOrDefault(x => x.Value == DualTolerancePrecision);

        public string DecimalSeparator
        {
            get => GetPropertyDocumentOptions<string>();
            set => SetPropertyDocumentOptions(value);
        }

        public MeasurementSystem DualUnits
        {
            get => GetPropertyDocumentOptions<MeasurementSystem>();
            set => SetPropertyDocumentOptions(value);
        }
        
        // grid properties
        public double GridSize
        {
            get => GetPropertyDocumentOptions<double>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool GridVisible
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public Color GridColor
        {
            get => GetPropertyDocumentOptions<Color>();
            set => SetPropertyDocumentOptions(value);
        }

        // snap properties
        public bool SnapEnabled
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool SnapToGrid
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool SnapToVertices
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool SnapToLineCenters
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool SnapToCircleCenters
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool SnapToComponentReferences
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool SnapToPrimitiveBoundaries
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        public bool SnapToVisible
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        /// <summary>
        /// When the document is null, such as after Dispose, this reports true.
        /// </summary>
        public bool IsPCBDocument => document?.DocumentKind.IsPCBDocument() ?? true;

        /// <summary>
        /// Gets the list of range of snapping measurment object instances which are supported by the current measurement unit.
        /// </summary>
        public IEnumerable<MeasurementObject> SnapRanges
        {
            get
            {
                if (snapRanges == null)
                {
                    // Fixed entries are stored in points converted from mils or millimetres, with
                    // their display decimals. The last four are grid multipliers. The array is
                    // built once and keeps the conversions made at first use.
                    snapRanges = new MeasurementObject[]
                    {
                        new MeasurementObject(measurementUnitsService.MilsToPoints(10), MeasurementSystem.Mils, measurementUnitsService, 0),
                        new MeasurementObject(measurementUnitsService.MilsToPoints(20), MeasurementSystem.Mils, measurementUnitsService, 0),
                        new MeasurementObject(measurementUnitsService.MilsToPoints(25), MeasurementSystem.Mils, measurementUnitsService, 0),
                        new MeasurementObject(measurementUnitsService.MilsToPoints(50), MeasurementSystem.Mils, measurementUnitsService, 0),
                        new MeasurementObject(measurementUnitsService.MilsToPoints(100), MeasurementSystem.Mils, measurementUnitsService, 0),
                        new MeasurementObject(measurementUnitsService.MmsToPoints(0.25), MeasurementSystem.Millimeters, measurementUnitsService, 2),
                        new MeasurementObject(measurementUnitsService.MmsToPoints(0.5), MeasurementSystem.Millimeters, measurementUnitsService, 1),
                        new MeasurementObject(measurementUnitsService.MmsToPoints(1), MeasurementSystem.Millimeters, measurementUnitsService, 0),
                        new MeasurementObject(measurementUnitsService.MmsToPoints(2.5), MeasurementSystem.Millimeters, measurementUnitsService, 1),
                        new MeasurementObject(0.25D),
                        new MeasurementObject(0.5D),
                        new MeasurementObject(0.75D),
                        new MeasurementObject(1D)
                    };
                }

                return snapRanges;
            }
        }

        private IEnumerable<MeasurementObject> snapRanges;

        /// <summary>
        /// Gets the currently selecte snap range.
        /// </summary>
        public MeasurementObject SelectedSnapRange
        {
            get
            {
                // The selected item is derived from the stored options rather than a field. A
                // value that matches no predefined range yields null, which SnappingDistanceManual
                // then treats as a manual entry.
                if (!SnappingDistanceMultiplierUsage)
                {
                    return SnapRanges.FirstOrDefault(r => r.Kind == MeasurementObjectKind.Fixed && r.Value == SnappingDistance);
                }
                else
                {
                    return SnapRanges.FirstOrDefault(r => r.Kind == MeasurementObjectKind.Multiplier && r.Value == SnappingDistanceMultiplier);
                }
            }
            set
            {
                // The raw value is remembered even when it is null. The manual-text setter uses it
                // to tell a typed value from one the combo box has just selected.
                selectedSnapRangePreviewValue = value;
                if (value == null)
                {
                    return;
                }

                switch (value.Kind)
                {
                    case MeasurementObjectKind.Fixed:
                        // A fixed range clears the multiplier first, so the stored options never
                        // hold both a fixed distance and a multiplier.
                        SnappingDistanceMultiplier = 0;
                        SnappingDistance = value.Value;
                        break;
                    case MeasurementObjectKind.Multiplier:
                        SnappingDistanceMultiplier = value.Value;
                        // The distance is derived from the current grid. For example, a grid of 20
                        // with multiplier 0.5 gives a distance of 10. Later changes to GridSize do
                        // not recompute it.
                        SnappingDistance = GridSize * SnappingDistanceMultiplier;
                        break;
                    default:
                        // Only Fixed and Multiplier ranges are handled. Any other kind of range
                        // item throws.
                        throw new NotImplementedException();
                }
            }
        }

        private MeasurementObject selectedSnapRangePreviewValue;

        public bool SnappingDistanceMultiplierUsage => GetPropertyDocumentOptions<bool>();

        public double SnappingDistance
        {
            get => GetPropertyDocumentOptions<double>();
            set => SetPropertyDocumentOptions(value);
        }

        public double SnappingDistanceMultiplier
        {
            get => GetPropertyDocumentOptions<double>();
            set => SetPropertyDocumentOptions(value);
        }

        // here we parse string and set the snapping distance, resetting the multiplier
        public string SnappingDistanceManual
        {
            get
            {
                if (SelectedSnapRange == null)
                {
                    return measurementUnitsService.ToLengthString(SnappingDistance, MeasurementSystem, true);
                }
                return SelectedSnapRange.ToString(MeasurementSystem, null, true);
            }
            set
            {
                // Text is parsed only when no predefined range matches or none was picked. This
                // keeps the combo box's text echo of a chosen range from overwriting it as a
                // manual distance. Text that cannot be parsed is ignored.
                if (SelectedSnapRange == null || selectedSnapRangePreviewValue == null)
                {
                    if (measurementUnitsService.TryParseLength(value, MeasurementSystem, out double manualSnappingDistance))
                    {
                        // A manual distance is always absolute, so the multiplier is reset to 0.
                        SnappingDistanceMultiplier = 0;
                        SnappingDistance = manualSnappingDistance;
                    }
                }
            }
        }

        // color properties
        public FontStyle FontStyle
        {
            get => GetPropertyDocumentOptions<FontStyle>();
            set => SetPropertyDocumentOptions(value);
        }

        public Color BorderColor
        {
            get => GetPropertyDocumentOptions<Color>();
            set => SetPropertyDocumentOptions(value);
        }

        public Color SheetColor
        {
            get => GetPropertyDocumentOptions<Color>();
            set => SetPropertyDocumentOptions(value);
        }

        // model info properties
        public NonFittedComponentDisplayMode NonFittedComponentDisplayMode
        {
            get => GetPropertyDocumentOptions<NonFittedComponentDisplayMode>();
            set
            {
                SetPropertyDocumentOptions(value);
                // These flags depend on the display mode, so they are re-raised whenever a new
                // value is set.
                OnPropertyChanged(nameof(ShowNonFittedHatchingStyle));
                OnPropertyChanged(nameof(ShowNonFittedText));
            }
        }

        public bool ShowNonFittedHatchingStyle => IsPCBDocument && DocumentOptions.NonFittedComponentDisplayMode == NonFittedComponentDisplayMode.MeshBox;

        /// <summary>
        /// The text options are shown for every mode except Hide (the renderer draws the text unless the parts are hidden), and the hatching style only
        /// for MeshBox, and in both cases only for PCB documents.
        /// </summary>
        public bool ShowNonFittedText => IsPCBDocument && DocumentOptions.NonFittedComponentDisplayMode != NonFittedComponentDisplayMode.Hide;
        public FontStyle NonFittedFont
        {
            get => GetPropertyDocumentOptions<FontStyle>();
            set => SetPropertyDocumentOptions(value);
        }

        public string NonFittedText
        {
            get => GetPropertyDocumentOptions<string>();
            set => SetPropertyDocumentOptions(value);
        }

        public Color NonFittedFontColor
        {
            get => GetPropertyDocumentOptions<Color>();
            set => SetPropertyDocumentOptions(value);
        }

        public double NonFittedFontMaxSize
        {
            get => GetPropertyDocumentOptions<double>();
            set => SetPropertyDocumentOptions(value);
        }

        public double NonFittedFontMinSize
        {
            get => GetPropertyDocumentOptions<double>();
            set => SetPropertyDocumentOptions(value);
        }

        public FillStyle NonFittedComponentHatchingStyle
        {
            get => GetPropertyDocumentOptions<FillStyle>();
            set => SetPropertyDocumentOptions(value);
        }

        // table options properties
        public bool RemoveLeadingZeros
        {
            get => GetPropertyDocumentOptions<bool>();
            set => SetPropertyDocumentOptions(value);
        }

        /// <summary>
        /// Gets or sets the drawing document current page.
        /// </summary>
        public DrawingDocumentPage CurrentPage
        {
            get => document.CurrentPage;
            set
            {
                if (value is null)
                    return;
                document.CurrentPage = value;
                // The document UI must exist here, because the result of GetDocumentUi is used
                // without a null check.
                ScrollToCurrentPage();
            }
        }

        /// <summary>
        /// Performs 'ScrollToCurrentPage' command on current document ui.
        /// </summary>
        private void ScrollToCurrentPage()
        {
            var documentUi = drawingDocumentUiService.GetDocumentUi(document);
            documentUi.ScrollToCurrentPage();
        }

        /// <summary>
        /// Gets the observable collection of pages
        /// </summary>
        public ObservableCollection<DrawingDocumentPage> Pages => document.Pages;
        #endregion

        #region Private methods

        /// <summary>
        /// Gets the object with the name specified from the current drawing document options instance object model.
        /// </summary>
        /// <typeparam name="T">
        /// The type of the instance.
        /// </typeparam>
        /// <param name="propertyName">
        /// The name of the property.
        /// </param>
        /// <returns>
        /// The property value instance.
        /// </returns>
        private T GetPropertyDocumentOptions<T>([CallerMemberName] string propertyName = null)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return default(T);
            }

            // Each wrapper property resolves to the DrawingDocumentOptions property of the same
            // name through CallerMemberName, so renaming a wrapper without renaming the option
            // makes GetProperty return null and the lookup throws. The cast also requires the
            // wrapper's type to match the option's type exactly, boxed value types included.
            return (T)DocumentOptions.GetType().GetProperty(propertyName).GetValue(DocumentOptions);
        }

        /// <summary>
        /// Sets the object having the propertyName specified from the current document
        /// options instance object model.
        /// </summary>
        /// <param name="value">
        /// The value instance.
        /// </param>
        /// <param name="propertyName">
        /// The property name.
        /// </param>
        private void SetPropertyDocumentOptions(object value, [CallerMemberName]string propertyName = null)
        {
            // Equals on the boxed values keeps an unchanged value from producing a command, an
            // undo entry and a modified flag, so re-selecting the same item in a combo box leaves
            // the document untouched.
            var currentValue = GetPropertyDocumentOptions<object>(propertyName);
            if (!Equals(currentValue, value))
            {
                // The change is executed inside a multi-command transaction, and the finally block
                // commits it even when Execute throws, so a failing command never leaves a
                // transaction open on the commands service.
                commandsService.BeginMultiCommandTransaction();
                try
                {
                    commandsService.Execute(new DocumentOptionsPropertyChangeCommand(document, propertyName, value));
                }
                finally
                {
                    commandsService.CommitMultiCommandTransaction(false);
                }
                // The modified flag and the notification are raised only after the commit returns.
                // An exception from Execute propagates before either line, so a failed change
                // neither marks the document modified nor notifies the view.
                document.IsModified = true;
                OnPropertyChanged(propertyName);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The handler involed when a drawing document options property changes.
        /// </summary>
        /// <param name="sender">
        /// Event sender instance.
        /// </param>
        /// <param name="e">
        /// The property changed event data.
        /// </param>
        private void DocumentOptionsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change of assembly variant from outside re-synchronises the selection and the
            // variant list. The raw property name is then re-raised for every option, because each
            // wrapper shares its option's name.
            if (nameof(DrawingDocumentOptions.AssemblyVariant).Equals(e?.PropertyName))
            {
                UpdateSelectedAssemblyVariant();
                OnPropertyChanged(nameof(VariantAssembly));
                OnPropertyChanged(nameof(PcbVariants));
            }
            OnPropertyChanged(e?.PropertyName);
        }

        /// <summary>
        /// The handler involed when a drawing document property change.
        /// </summary>
        /// <param name="sender">
        /// Event sender instance.
        /// </param>
        /// <param name="e">
        /// The property changed event data.
        /// </param>
        private void DocumentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change of source board invalidates the cached board list and the current
            // selection. Both are cleared before Init so that Init rebuilds the list and selects
            // the matching instance from it.
            if (e.PropertyName == nameof(Contracts.DrawingDocument.SourceDocumentName))
            {
                // init PcbDocuments and SourceDocumentName
                pcbDocuments = null;
                // The field is cleared rather than the property, because setting the property
                // would ask the UI service to change the source document again.
                sourceDocumentName = null;
                Init();
            }
            else
            {
                if (e.PropertyName == nameof(Contracts.DrawingDocument.CurrentPage))
                {
                    SheetProperties.Refresh();
                    OnPropertyChanged(nameof(CurrentPage));
                }
                else
                {
                    if (e.PropertyName == nameof(Contracts.DrawingDocument.MeasurementSystem))
                    {
                        // A change of units reloads the parameter values so that they are shown in
                        // the new system.
                        ParametersViewModel.Init();
                    }
                }
            }
        }


        private void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            if (e.HasChanged(BoardDataInformationType.Parameters))
            {
                // Parameters are reloaded only for board changes that affect parameters. Other
                // board data changes are ignored.
                ParametersViewModel.Init();
            }
        }

        /// <summary>
        /// The handler involed when a drawing document sheet properties  option changes.
        /// </summary>
        /// <param name="sender">
        /// Event sender instance.
        /// </param>
        /// <param name="e">
        /// The property changed event data.
        /// </param>
        private void SheetPropertiesPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A new sheet template can bring other parameters, so the parameters list is reloaded.
            if (e.PropertyName == nameof(SheetPropertiesViewModel.SelectedTemplate))
            {
                ParametersViewModel.Init();
            }
        }

        #endregion
    }
}
