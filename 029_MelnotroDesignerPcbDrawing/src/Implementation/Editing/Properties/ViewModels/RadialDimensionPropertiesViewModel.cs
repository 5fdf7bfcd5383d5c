/*
 * Property-grid view model for radial dimension items. Each settable property reads from the
 * model, and when a new value differs it writes through ExecutePropertyChangeCommand and raises a
 * change notification. It also offers cached lists of arrow and text position values for
 * selection, and a dimension value computed on demand by the snap anchor service.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.UI;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WinVector = System.Windows.Vector;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class RadialDimensionPropertiesViewModel : DimensionPropertiesViewModelBase<RadialDimensionDocumentItem>
    {
        public RadialDimensionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Filled by MEF composition, not by the constructor. DimensionValue depends on it whenever
        /// a UI is present.
        /// </summary>
        [Import]
        private ISnapAnchorService snapAnchorService;

        /// <summary>
        /// Both lists stay null until first read, then hold the cached sequence.
        /// </summary>
        private IEnumerable<object> radialDimensionArrowPositionItems;
        private IEnumerable<object> radialDimensionTextPositionItems;

        /// <summary>
        /// The ?? assignment builds the enum list on first access and returns the same sequence
        /// afterwards.
        /// </summary>
        public IEnumerable<object> RadialDimensionArrowPositionItems => radialDimensionArrowPositionItems
            ?? (radialDimensionArrowPositionItems = typeof(RadialDimensionArrowPosition).GetEnumValues().Cast<object>());

        public IEnumerable<object> RadialDimensionTextPositionItems => radialDimensionTextPositionItems
            ?? (radialDimensionTextPositionItems = typeof(RadialDimensionTextPosition).GetEnumValues().Cast<object>());

        /// <summary>
        /// Returns 0 when there is no UI. Otherwise it is recomputed from the model and its page
        /// renderer on every read, with nothing cached.
        /// </summary>
        public double DimensionValue => Ui == null ? 0 : snapAnchorService.CalculateRadialDimensionValue(Model, Ui.GetPageRenderer(Model.Page));

        /// <summary>
        /// Setter pattern: when the value differs from the model's, it runs the named
        /// property-change command and then raises the notification; an equal value does nothing.
        /// </summary>
        public SnapAnchor TargetAnchor
        {
            get
            {
                return Model.TargetAnchor;
            }
            set
            {
                if (Model.TargetAnchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(TargetAnchor), value);
                    OnPropertyChanged(nameof(TargetAnchor));
                }
            }
        }

        /// <summary>
        /// The vector inequality compares X and Y, so re-entering the same components issues no
        /// command.
        /// </summary>
        public WinVector Leader
        {
            get
            {
                return Model.Leader;
            }
            set
            {
                if (Model.Leader != value)
                {
                    ExecutePropertyChangeCommand(nameof(Leader), value);
                    OnPropertyChanged(nameof(Leader));
                }
            }
        }

        public RadialDimensionArrowPosition ArrowPosition
        {
            get
            {
                return Model.ArrowPosition;
            }
            set
            {
                if (Model.ArrowPosition != value)
                {
                    ExecutePropertyChangeCommand(nameof(ArrowPosition), value);
                    OnPropertyChanged(nameof(ArrowPosition));
                }
            }
        }

        public RadialDimensionTextPosition TextPosition
        {
            get
            {
                return Model.TextPosition;
            }
            set
            {
                if (Model.TextPosition != value)
                {
                    ExecutePropertyChangeCommand(nameof(TextPosition), value);
                    OnPropertyChanged(nameof(TextPosition));
                }
            }
        }

        public bool ShowAdditionalText
        {
            get
            {
                return Model.ShowAdditionalText;
            }
            set
            {
                if (Model.ShowAdditionalText != value)
                {
                    ExecutePropertyChangeCommand(nameof(ShowAdditionalText), value);
                    OnPropertyChanged(nameof(ShowAdditionalText));
                }
            }
        }

        /// <summary>
        /// String != compares by value, ordinally. Null and the empty string count as different, so
        /// switching between them issues a command.
        /// </summary>
        public string AdditionalText
        {
            get
            {
                return Model.AdditionalText;
            }
            set
            {
                if (Model.AdditionalText != value)
                {
                    ExecutePropertyChangeCommand(nameof(AdditionalText), value);
                    OnPropertyChanged(nameof(AdditionalText));
                }
            }
        }

        /// <summary>
        /// Unlike the arrow and text positions, this enum has no cached list of values in this
        /// class.
        /// </summary>
        public RadialDimensionElbowPosition ElbowPosition
        {
            get
            {
                return Model.ElbowPosition;
            }
            set
            {
                if (Model.ElbowPosition != value)
                {
                    ExecutePropertyChangeCommand(nameof(ElbowPosition), value);
                    OnPropertyChanged(nameof(ElbowPosition));
                }
            }
        }
    }
}
