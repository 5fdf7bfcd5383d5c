using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Messages;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    ///     A class representing a view model for board assembly counter hole properties
    /// </summary>
    public class CounterHolePropertiesViewModel : BoardPropertiesViewModelBase<CounterHoleView>
    {
        #region Fields

        private IEnumerable<BoardAssemblyViewSide> viewSideItems;
        private ObservableCollection<HoleListItemViewModel> holeNameItems;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="CounterHolePropertiesViewModel" /> class.
        /// </summary>
        public CounterHolePropertiesViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CounterHolePropertiesViewModel"/> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">The units conversions provider.</param>
        /// <param name="componentCompositionService">The root composition service.</param>
        /// <param name="ui">The UI.</param>
        /// <param name="uiMode">UI mode.</param>
        public CounterHolePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode) { }

        #endregion

        #region  Properties

        /// <summary>
        /// Gets or sets the counter hole id.
        /// </summary>
        /// <value>
        /// The counter hole id.
        /// </value>
        public HoleListItemViewModel HoleId
        {
            get
            {
                // When no hole matches, or there is no model, an item with empty id and name is
                // returned instead of null, so the binding always has an item to show.
                return HoleNameItems.FirstOrDefault(x => x.Id == this.Model?.HoleId) ??
                       new HoleListItemViewModel(string.Empty, string.Empty);
            }
            set
            {
                // A null value throws here. Holes are compared only by id.
                if (this.Model.HoleId == value.Id)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(HoleId), value.Id);
                OnPropertyChanged(nameof(HoleId));
            }
        }

        /// <summary>
        /// Gets or sets the view side.
        /// </summary>
        /// <value>
        /// The view side.
        /// </value>
        public BoardAssemblyViewSide ViewSide
        {
            get { return this.Model?.ViewSide ?? BoardAssemblyViewSide.Top; }
            set
            {
                if (this.Model.ViewSide == value)
                {
                    return;
                }
                // A side change deletes all dependent items, because they were drawn for the old
                // side.
                ExecutePropertyChangeCommand(nameof(ViewSide), x => value, x => Ui?.Actions.DeleteAllItemsDependentFrom(x));
                OnPropertyChanged(nameof(ViewSide));
            }
        }

        /// <summary>
        /// Gets a list of possible <see cref="BoardAssemblyViewSide"/> values to choose from
        /// </summary>
        public IEnumerable<BoardAssemblyViewSide> ViewSideItems
        {
            get
            {
                if (viewSideItems == null)
                {
                    // Only top, left and bottom are offered here, unlike the component view's side
                    // list.
                    viewSideItems =
                        new[]
                        {
                            BoardAssemblyViewSide.Top,
                            BoardAssemblyViewSide.Left,
                            BoardAssemblyViewSide.Bottom
                        };
                }
                return viewSideItems;
            }
        }

        /// <summary>
        /// Gets a list of possible hole name values to take its id from.
        /// </summary>
        public ObservableCollection<HoleListItemViewModel> HoleNameItems
        {
            get
            {
                if (holeNameItems == null)
                {
                    // The hole list is built once, from the model present at first access. Later
                    // board or model changes are not picked up, and a list built while there was
                    // no model stays empty.
                    if (this.Model?.BoardData?.DrillTable?.CounterHoles != null)
                    {
                        holeNameItems = new ObservableCollection<HoleListItemViewModel>(
                            this.Model.BoardData.DrillTable.CounterHoles.Select(x => new HoleListItemViewModel(x.Id,
                                                                                                                x
                                                                                                                    .Name)));
                    }
                    else
                    {
                        holeNameItems = new ObservableCollection<HoleListItemViewModel>();
                    }
                }
                return holeNameItems;
            }
        }

        /// <summary>
        /// Gets or sets the scale.
        /// </summary>
        /// <value>
        /// The scale.
        /// </value>
        public Scale Scale
        {
            // Without a model, the reference-typed properties read null and the value-typed ones
            // read fixed defaults.
            get { return this.Model?.Scale; }
            set
            {
                if (this.Model.Scale == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Scale), value);
                OnPropertyChanged(nameof(Scale));
            }
        }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        /// <value>
        /// The rotation.
        /// </value>
        public OrthogonalRotation Rotation
        {
            get { return this.Model?.Rotation ?? OrthogonalRotation.Ccw0; }
            set
            {
                if (this.Model.Rotation == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Rotation), value);
                OnPropertyChanged(nameof(Rotation));
            }
        }

        /// <summary>
        /// Gets or sets the board line style.
        /// </summary>
        /// <value>
        /// The line style.
        /// </value>
        public LineStyle BoardLineStyle
        {
            get { return this.Model?.BoardLineStyle; }
            set
            {
                if (this.Model.BoardLineStyle == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(BoardLineStyle), value);
                OnPropertyChanged(nameof(BoardLineStyle));
            }
        }

        /// <summary>
        /// Gets or sets the line style.
        /// </summary>
        /// <value>
        /// The line style.
        /// </value>
        public LineStyle LineStyle
        {
            get { return this.Model?.LineStyle; }
            set
            {
                if (this.Model.LineStyle == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(LineStyle), value);
                OnPropertyChanged(nameof(LineStyle));
            }
        }

        /// <summary>
        /// Gets or sets the distance to board edge.
        /// </summary>
        /// <value>
        /// The distance to board edge.
        /// </value>
        public double DistanceToBoardEdge
        {
            get { return this.Model?.DistanceToBoardEdge ?? 0.0; }
            set
            {
                if (this.Model.DistanceToBoardEdge == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(DistanceToBoardEdge), value);
                OnPropertyChanged(nameof(DistanceToBoardEdge));
            }
        }

        #endregion
    }
}
