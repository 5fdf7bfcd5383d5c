#region Using Directives
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

#endregion // Using Directives

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Describes a view model of the Layout Drawing properties tab page of the V1 Properties panel
    /// for PCB Documents.
    /// </summary>
    public class LayoutDrawingViewModel :
        BoardPropertiesViewModelBase<LayoutDrawingView>
    {
        #region Construction and Initialization


        /// <summary>
        /// Creates and initializes a new instance of the <c>LayoutDrawingViewModel</c> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">An instance implementing IMeasurementUnitConversionsProvider.</param>
        /// <param name="componentCompositionService">An instance implementing IComponentCompositionService.</param>
        /// <param name="ui">An instance of IDrawingDocumentUI corresponding to the associated UI. May be null.</param>
        /// <param name="uiMode">Specifies the UI mode in which this instance is created.</param>
        public LayoutDrawingViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {}

        #endregion // Construction and Initialization


        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating, whether border shall be drawn around the Layout Drawing (value
        /// is <b>true</b> then) or not (value is <b>false</b>).
        /// </summary>
        public bool ShowBorder
        {
            // A missing model shows the border as on, and auto-size as off.
            get => Model?.ShowBorder ?? true;
            set
            {
                if (Model.ShowBorder != value)
                {
                    ExecutePropertyChangeCommand(nameof(LayoutDrawingView.ShowBorder), value);
                    OnPropertyChanged(nameof(ShowBorder));
                }
            }
        }

        /// <summary>
        /// Gets or sets a boolean value specifying whether drawn layout dimensions shall be overridden
        /// (value is <b>false</b> then) or taken from the <see cref="LayoutDrawingView.Width" /> and <see cref="LayoutDrawingView.Height" />
        /// properties (value is <b>true</b> then).
        /// </summary>
        public bool AutoSize
        {
            get => Model?.AutoSize ?? false;
            set
            {
                if (Model.AutoSize != value)
                {
                    ExecutePropertyChangeCommand(nameof(LayoutDrawingView.AutoSize), value);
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
                    ExecutePropertyChangeCommand(nameof(LayoutDrawingView.Scale), value);
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the desired 9-point alignment of the layout.
        /// </summary>
        public AlignmentPoly Alignment
        {
            // With no model this falls back to BottomLeft. A model with a null vertical alignment is
            // read as Bottom.
            get => Model?.HorizontalAlignment.FromAligments(Model?.VerticalAlignment ?? VerticalAlignment.Bottom) ?? AlignmentPoly.BottomLeft;
            set
            {
                // Splits the 9-point value into separate horizontal and vertical parts before
                // anything is written.
                AligmentPolyHelper.ToAligments(value,
                                            out HorizontalAlignment horizontal,
                                            out VerticalAlignment vertical);
                // All three writes form one transaction, so a single undo restores position and
                // alignment together.
                CommandsService.DoInMultyCommandTransaction(() =>
                {
                    // The Location is recorded first, with its current value, so undo brings back
                    // the position the object had before the alignment moved it.
                    ExecutePropertyChangeCommand(nameof(LayoutDrawingView.Location),
                                            (item) => item.Location, null);
                    ExecutePropertyChangeCommand(nameof(LayoutDrawingView.HorizontalAlignment), horizontal);
                    ExecutePropertyChangeCommand(nameof(LayoutDrawingView.VerticalAlignment), vertical);
                });
            }
        }

        #endregion // Public Properties
    }
}
