#region Using Directives

using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.SDK.Interfaces;

#endregion // Using Directives

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Describes a view model of the Wiring Diagram Path properties tab page of the V1 Properties panel
    /// for PCB Documents
    /// </summary>
    public class WiringDiagramViewModel :
        BoardPropertiesViewModelBase<WiringDiagramView>
    {
        #region Imports

#pragma warning disable 0649

        /// <summary>
        /// Set by MEF composition after construction, so it must not be used in the constructor.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IDrawingDocumentUiService drawingDocumentUiService;

#pragma warning restore 0649

        #endregion // Imports


        #region Construction and Initialization


        /// <summary>
        /// Creates and initializes a new instance of the <c>WiringDiagramViewModel</c> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">An instance implementing IMeasurementUnitConversionsProvider.</param>
        /// <param name="componentCompositionService">An instance implementing IComponentCompositionService.</param>
        /// <param name="ui">An instance of IDrawingDocumentUI corresponding to the associated UI. May be null.</param>
        /// <param name="uiMode">Specifies the UI mode in which this instance is created.</param>
        public WiringDiagramViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Returns null when the model's document has no open UI. Otherwise it lists the full paths
        /// of every "HarnessWiringDiagram" document in that project, which may be an empty list.
        /// </summary>
        private ObservableCollection<PathContainer> GetSourceDocuments()
        {
            var sourceDocuments = new System.Collections.Generic.List<PathContainer>();
            var wiringDiagramUi = drawingDocumentUiService.GetDocumentUi(Model.Document);
            if (wiringDiagramUi == null)
            {
                return null;
            }

            // The project is looked up through the server document and then cast to a DXP project
            // for the enumeration.
            var wiringDiagramProject = BoardDiscoveryService.GetProjectByServerDocument(wiringDiagramUi.DxpServerDocument);
            foreach (var document in BoardDiscoveryService.GetWorspaceProjectDocuments((DXP.IDXPProject)wiringDiagramProject,
                                                                                       "HarnessWiringDiagram"))
            {
                sourceDocuments.Add(new PathContainer(document.Document.DM_FullPath()));
            }

            return new ObservableCollection<PathContainer>(sourceDocuments);
        }

        #endregion // Construction and Initialization


        #region Public Properties

        /// <summary>
        /// Gets the collection of available Wiring Diagram Path sources.
        /// </summary>
        public ObservableCollection<PathContainer> SourceDocuments
        {
            get
            {
                if (Model == null)
                {
                    return null;
                }

                // Cached after the first successful build. A null result is not cached, so it is
                // tried again on every read.
                return sourceDocuments ?? (sourceDocuments = GetSourceDocuments());
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PathContainer" /> value, which represents the path
        /// to the source document.
        /// </summary>
        public PathContainer SourceDocumentName
        {
            // Null when SourceDocuments is null, which happens when there is no model or no UI.
            get => SourceDocuments?.FirstOrDefault((doc) => doc.FullName == Model?.SourceDocumentName);
            set
            {
                // A null value throws here.
                if (Model.SourceDocumentName != value.FullName)
                {
                    BeginItemsUpdate();
                    try
                    {
                        ExecutePropertyChangeCommand(nameof(WiringDiagramView.SourceDocumentName), value.FullName);
                        RetrieveActualInformation();
                    }
                    finally
                    {
                        EndItemsUpdate(true);
                    }

                    // Raised after the items update has ended, so listeners see the refreshed
                    // items.
                    OnPropertyChanged(nameof(SourceDocumentName));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating, whether border shall be drawn around the Wiring Diagram Path (value
        /// is <b>true</b> then) or not (value is <b>false</b>).
        /// </summary>
        public bool ShowBorder
        {
            get => Model?.ShowBorder ?? true;
            set
            {
                if (Model.ShowBorder != value)
                {
                    ExecutePropertyChangeCommand(nameof(WiringDiagramView.ShowBorder), value);
                    OnPropertyChanged(nameof(ShowBorder));
                }
            }
        }

        /// <summary>
        /// Gets or sets a boolean value specifying whether drawn wiring diagram dimensions shall be overridden
        /// (value is <b>false</b> then) or taken from the <see cref="WiringDiagramView.Width" /> and <see cref="WiringDiagramView.Height" />
        /// properties (value is <b>true</b> then).
        /// </summary>
        public bool AutoSize
        {
            get => Model?.AutoSize ?? false;
            set
            {
                if (Model.AutoSize != value)
                {
                    ExecutePropertyChangeCommand(nameof(WiringDiagramView.AutoSize), value);
                    OnPropertyChanged(nameof(AutoSize));
                }
            }
        }

        /// <summary>
        /// Gets or sets the mode, in which the component scale (<see cref="ScaleValue" /> property value
        /// is calculated.
        /// </summary>
        public Scale Scale
        {
            get => Model?.Scale;
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand(nameof(WiringDiagramView.Scale), value);
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        /// <summary>
        /// The cache for SourceDocuments; it is never cleared, so workspace changes made later are
        /// not seen.
        /// </summary>
        private ObservableCollection<PathContainer> sourceDocuments;

        /// <summary>
        /// Gets or sets a value specifying the desired 9-point alignment of the wiring diagram.
        /// </summary>
        public AlignmentPoly Alignment
        {
            get => Model?.HorizontalAlignment.FromAligments(Model?.VerticalAlignment ?? VerticalAlignment.Bottom) ?? AlignmentPoly.BottomLeft;
            set
            {
                AligmentPolyHelper.ToAligments(value,
                                            out HorizontalAlignment horizontal,
                                            out VerticalAlignment vertical);
                // One transaction, as in the layout drawing: the location snapshot comes first so
                // that undo restores the position along with both alignments.
                CommandsService.DoInMultyCommandTransaction(() =>
                {
                    ExecutePropertyChangeCommand(nameof(WiringDiagramView.Location),
                                            (item) => item.Location, null);
                    ExecutePropertyChangeCommand(nameof(WiringDiagramView.HorizontalAlignment), horizontal);
                    ExecutePropertyChangeCommand(nameof(WiringDiagramView.VerticalAlignment), vertical);
                });
            }
        }


        #endregion // Public Properties
    }
}
