/*
 * A property-grid view model for a board section view that reads each value from the current model
 * and writes changes back through commands. The getters fall back to fixed defaults when there is
 * no model. The setters either go through ExecutePropertyChangeCommand by property name, or
 * through ExecuteCommandForAllItems with a per-view command factory. Flip direction, positioning
 * mode and slicing also pass a callback that deletes the items that depend on each view. Two
 * cached enum collections supply the choices for the drop-down editors.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    using BoardSectionPositioningMode = Contracts.BoardSectionPositioningMode;

	public class MbaSectionViewPropertiesViewModel : BoardPropertiesViewModelBase<MbaSectionView>
	{
		/// <summary>
		/// Backing field for the lazily built list. It stays null until the first read of the
		/// property.
		/// </summary>
		private ObservableCollection<BoardSectionPositioningMode> boardSectionPositioningMode;
        private ObservableCollection<BoardSectionCuttingLineDisplayMode> boardSectionCuttingLineDisplayMode;

        /// <summary>
        /// Passes everything to the base class; uiMode defaults to ObjectProperties.
        /// </summary>
        public MbaSectionViewPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui
            , PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        { }

        public ObservableCollection<BoardSectionPositioningMode> BoardSectionPositioningMode 
        {
			get
			{
				// The list is built once, holding every value of the enum, and the same instance
				// is returned on every later read.
				if (null == boardSectionPositioningMode)
				{
					var collection = typeof(BoardSectionPositioningMode).GetEnumValues().Cast<BoardSectionPositioningMode>();
                    boardSectionPositioningMode = new ObservableCollection<BoardSectionPositioningMode>(collection);
                }
                return boardSectionPositioningMode;
			}
		}

        public ObservableCollection<BoardSectionCuttingLineDisplayMode> BoardSectionCuttingLineDisplayMode
        {
            get
            {
                if (null == boardSectionCuttingLineDisplayMode)
                {
                    var collection = typeof(BoardSectionCuttingLineDisplayMode).GetEnumValues().Cast<BoardSectionCuttingLineDisplayMode>();
                    boardSectionCuttingLineDisplayMode = new ObservableCollection<BoardSectionCuttingLineDisplayMode>(collection);
                }
                return boardSectionCuttingLineDisplayMode;
            }
        }

        public bool FlipViewDirection
        {
            get => Model?.FlipViewDirection ?? false;
            set
            {
                // No equality check here. Each view gets a SetBoardSectionParametersCommand that
                // copies its current cutting-line and display offsets and positioning mode, so
                // only the flip value changes. The second callback deletes all items that depend
                // on that view.
                ExecuteCommandForAllItems(view => new SetBoardSectionParametersCommand(Ui, view, Ui?.GetPageRenderer(view.Page)?.GetItemRenderer(view), view.CuttingLineOffset, view.DisplayStartPointOffset, view.DisplayEndPointOffset, value, view.PositioningMode)
                    , view => Ui?.Actions.DeleteAllItemsDependentFrom(view));
            }
        }

        public BoardSectionPositioningMode PositioningMode
        {
            get => Model?.PositioningMode ?? Contracts.BoardSectionPositioningMode.Vertical;
            set
            {
				// Each view gets its own SetBoardSectionViewPositioningModeCommand that carries
				// the new value, the view's document and the UI, again with dependent items
				// deleted per view.
				ExecuteCommandForAllItems(view => new SetBoardSectionViewPositioningModeCommand() { Document = view.Document, NewValue = value, UI = Ui, SectionView = view }
						, view => Ui?.Actions.DeleteAllItemsDependentFrom(view));
            }
        }

        public string Label 
        { 
            get => Model?.Label; 
            set 
            {
                // A command runs only when the value differs from the model's, so assigning the
                // current value records nothing. The change is applied by property name and the
                // binding is notified afterwards. The setters below follow the same shape.
                if (Model.Label != value)
                {
                    ExecutePropertyChangeCommand(nameof(Label), value);
                    OnPropertyChanged(nameof(Label));
                }
            }
        }

        public LineStyle CuttingLineStyle
        {
            get => Model?.CuttingLineStyle;
            set
            {
                if (Model.CuttingLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CuttingLineStyle), value);
                    OnPropertyChanged(nameof(CuttingLineStyle));
                }
            }
        }

        public LineStyle CuttingLineConnectorLineStyle
        {
            get => Model?.CuttingLineConnectorLineStyle;
            set
            {
                if (Model.CuttingLineConnectorLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CuttingLineConnectorLineStyle), value);
                    OnPropertyChanged(nameof(CuttingLineConnectorLineStyle));
                }
            }
        }

        public bool ShowCuttingLineConnector
        {
            // With no model, the connector is reported as shown.
            get => Model?.ShowCuttingLineConnector ?? true;
            set
            {
                if (Model.ShowCuttingLineConnector != value)
                {
                    ExecutePropertyChangeCommand(nameof(ShowCuttingLineConnector), value);
                    OnPropertyChanged(nameof(ShowCuttingLineConnector));
                }
            }
        }

        public BoardSectionCuttingLineDisplayMode CuttingLineDisplayMode
        {
            // With no model, the display mode reads as Standard.
            get => Model?.CuttingLineDisplayMode ?? Contracts.BoardSectionCuttingLineDisplayMode.Standard;
            set
            {
                if (Model.CuttingLineDisplayMode != value)
                {
                    ExecutePropertyChangeCommand(nameof(CuttingLineDisplayMode), value);
                    OnPropertyChanged(nameof(CuttingLineDisplayMode));
                }
            }
        }
        public FillStyle CutContourFillStyle
        {
            get => Model?.CutContourFillStyle;
            set
            {
                if (Model.CutContourFillStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(CutContourFillStyle), value);
                    OnPropertyChanged(nameof(CutContourFillStyle));
                }
            }
        }
        public ArrowStyle ArrowStyle
        {
            get => Model?.ArrowStyle;
            set
            {
                if (Model.ArrowStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ArrowStyle), value);
                    OnPropertyChanged(nameof(ArrowStyle));
                }
            }
        }

        public OrthogonalRotation Rotation
        {
            // With no model, rotation reads as Ccw0.
            get => Model?.Rotation ?? OrthogonalRotation.Ccw0;
            set
            {
                if (Model.Rotation != value)
                {
                    ExecutePropertyChangeCommand(nameof(Rotation), value);
                    OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        public Scale Scale
        {
            get => Model?.Scale;
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand(nameof(Scale), value);
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        public bool SliceSection
        {
            get => Model.SliceSection;
            // Unlike the equality-guarded setters, this one always runs. It uses the overload with
            // a value selector and a per-view callback that deletes dependent items.
            set => ExecutePropertyChangeCommand(nameof(SliceSection), x => value, view => Ui?.Actions.DeleteAllItemsDependentFrom(view));
        }
    }
}
