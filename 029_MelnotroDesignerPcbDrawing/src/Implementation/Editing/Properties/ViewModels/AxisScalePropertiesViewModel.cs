/*
 * Provides the property-editing view model for an axis scale dimension item. It uses the same
 * pattern as the other dimension view models: getters read Model, and setters send changed values
 * through ExecutePropertyChangeCommand by name and then raise PropertyChanged. A cached list of
 * the numbers 1 to 9 backs the choice of additional line count. The nullable reference point and
 * extension direction use lifted comparison, so clearing them to null counts as a change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class AxisScalePropertiesViewModel : DimensionPropertiesViewModelBase<AxisScaleDocumentItem>
    {
        /// <summary>
        /// Holds the boxed choice list once AdditionalLineNumberItems has been read. It stays null
        /// until then.
        /// </summary>
        private IEnumerable<object> additionalLineNumberItems;

        public AxisScalePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, 
            IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, 
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : 
            base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Enumerable.Range(1, 9) yields 1 through 9, so a bound selector offers only those nine
        /// counts.
        /// </summary>
        public IEnumerable<object> AdditionalLineNumberItems =>
            additionalLineNumberItems ?? (additionalLineNumberItems = Enumerable.Range(1, 9).Cast<object>());

        public double LineGrid
        {
            get { return Model.LineGrid; }
            set
            {
                // This is an exact double comparison. Any difference, however small, issues a
                // command.
                if (Model.LineGrid != value)
                {
                    ExecutePropertyChangeCommand("LineGrid", value);
                    OnPropertyChanged(nameof(LineGrid));
                }
            }
        }

        public double LineGap
        {
            get { return Model.LineGap; }
            set
            {
                if (Model.LineGap != value)
                {
                    ExecutePropertyChangeCommand("LineGap", value);
                    OnPropertyChanged(nameof(LineGap));
                }
            }
        }

        public int AdditionalLineNumber
        {
            get { return Model.AdditionalLineNumber; }
            set
            {
                // Returns early for an unchanged count. A count outside 1 to 9 is not rejected
                // here and goes straight to the command.
                if (Model.AdditionalLineNumber != value)
                {
                    ExecutePropertyChangeCommand("AdditionalLineNumber", value);
                    OnPropertyChanged(nameof(AdditionalLineNumber));
                }
            }
        }

        public bool ShowAdditionalLines
        {
            get { return Model.ShowAdditionalLines; }
            set
            {
                // Turning the extra lines on or off is its own command. It does not change
                // AdditionalLineNumber.
                if (Model.ShowAdditionalLines != value)
                {
                    ExecutePropertyChangeCommand("ShowAdditionalLines", value);
                    OnPropertyChanged(nameof(ShowAdditionalLines));
                }
            }
        }

        public bool RotateText
        {
            get { return Model.RotateText; }
            set
            {
                if (Model.RotateText != value)
                {
                    ExecutePropertyChangeCommand("RotateText", value);
                    OnPropertyChanged(nameof(RotateText));
                }
            }
        }

        public SnapAnchor StartAnchor
        {
            get { return Model.StartAnchor; }
            set
            {
                if (Model.StartAnchor != value)
                {
                    ExecutePropertyChangeCommand("StartAnchor", value);
                    OnPropertyChanged(nameof(StartAnchor));
                }
            }
        }

        public SnapAnchor EndAnchor
        {
            get { return Model.EndAnchor; }
            set
            {
                if (Model.EndAnchor != value)
                {
                    ExecutePropertyChangeCommand("EndAnchor", value);
                    OnPropertyChanged(nameof(EndAnchor));
                }
            }
        }

        public Point? DimensionReferencePoint
        {
            get { return Model.DimensionReferencePoint; }
            set
            {
                // The current value is read once and compared with lifted != on Point?. Null
                // against null is equal, so nothing happens. Null against a point is a change, so
                // setting null issues a command whose value is null.
                var current = Model.DimensionReferencePoint;
                if (current != value)
                {
                    ExecutePropertyChangeCommand("DimensionReferencePoint", value);
                    OnPropertyChanged(nameof(DimensionReferencePoint));
                }
            }
        }

        public Vector? ExtensionsDirection
        {
            get { return Model.ExtensionsDirection; }
            set
            {
                // Same lifted comparison as DimensionReferencePoint: two nulls are equal, and
                // clearing a set direction sends null to the command.
                var current = Model.ExtensionsDirection;
                if (current != value)
                {
                    ExecutePropertyChangeCommand("ExtensionsDirection", value);
                    OnPropertyChanged(nameof(ExtensionsDirection));
                }
            }
        }
    }
}
