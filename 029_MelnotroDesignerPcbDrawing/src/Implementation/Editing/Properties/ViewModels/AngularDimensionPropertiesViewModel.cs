/*
 * Provides the property-editing view model for an angular dimension item. Each editable property
 * reads straight from Model; when a new value differs, it is handed to the base class's
 * ExecutePropertyChangeCommand under the property's name, and PropertyChanged is raised. The arrow
 * and elbow position choice lists are built once from their enum types. The measured angle comes
 * from an imported service that uses the page renderer supplied by Ui. Three derived values are
 * announced again whenever the base reports changed property values, so bound controls refresh
 * them after any edit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class AngularDimensionPropertiesViewModel : DimensionPropertiesViewModelBase<AngularDimensionDocumentItem>
    {
        /// <summary>
        /// MEF sets this field when the object is composed, not the constructor. DimensionValue
        /// calls it whenever Ui is present, so composition must have happened by then.
        /// </summary>
        [Import]
        private IAngularDimensionsService angularDimensionsService;
        private IEnumerable<object> angularDimensionArrowPositionItems;
        private IEnumerable<object> angularDimensionElbowPositionItems;

        public AngularDimensionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, 
            IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, 
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Built on first read and cached. Later reads return the same boxed sequence of every
        /// AngularDimensionArrowPosition value, ready to bind as a list of choices.
        /// </summary>
        public IEnumerable<object> AngularDimensionArrowPositionItems =>
            this.angularDimensionArrowPositionItems ?? (this.angularDimensionArrowPositionItems = typeof(AngularDimensionArrowPosition).GetEnumValues().Cast<object>());

        public IEnumerable<object> AngularDimensionElbowPositionItems =>
            this.angularDimensionElbowPositionItems ?? (this.angularDimensionElbowPositionItems = typeof(AngularDimensionElbowPosition).GetEnumValues().Cast<object>());

        public SnapAnchor LineAnchor1
        {
            get { return Model.LineAnchor1; }
            set
            {
                // When the value is unchanged, both the command and the notification are skipped,
                // so rebinding the same anchor does nothing.
                if (Model.LineAnchor1 != value)
                {
                    // The property is passed to the command as a string literal, not through
                    // nameof, so renaming this property leaves the string unchanged.
                    ExecutePropertyChangeCommand("LineAnchor1", value);
                    OnPropertyChanged(nameof(LineAnchor1));
                }
            }
        }

        public SnapAnchor LineAnchor2
        {
            get { return Model.LineAnchor2; }
            set
            {
                if (Model.LineAnchor2 != value)
                {
                    ExecutePropertyChangeCommand("LineAnchor2", value);
                    OnPropertyChanged(nameof(LineAnchor2));
                }
            }
        }

        public Vector TextLocation
        {
            get { return Model.TextLocation; }
            set
            {
                if (Model.TextLocation != value)
                {
                    ExecutePropertyChangeCommand("TextLocation", value);
                    OnPropertyChanged(nameof(TextLocation));
                }
            }
        }

        public AngularDimensionArrowPosition ArrowPosition
        {
            get { return Model.ArrowPosition; }
            set
            {
                if (Model.ArrowPosition != value)
                {
                    ExecutePropertyChangeCommand("ArrowPosition", value);
                    OnPropertyChanged(nameof(ArrowPosition));
                }
            }
        }

        public AngularDimensionElbowPosition ElbowPosition
        {
            get { return Model.ElbowPosition; }
            set
            {
                if (Model.ElbowPosition != value)
                {
                    ExecutePropertyChangeCommand("ElbowPosition", value);
                    OnPropertyChanged(nameof(ElbowPosition));
                }
            }
        }

        /// <summary>
        /// Read-only and computed on every get, never stored. It is refreshed through
        /// OnPropertyValuesChanged, not through a setter.
        /// </summary>
        public double DimensionValue
        {
            get
            {
                // Without a UI there is no page renderer to measure against, so the value reads 0
                // and the service is not called.
                if (Ui == null)
                    return 0;
                return angularDimensionsService.CalculateDimensionValue(Model, Ui.GetPageRenderer(Model.Page));
            }
        }

        public bool NegativeToleranceEnabled
        {
            get {
                // The lower tolerance can be edited only for Bilateral and Limit tolerances. For
                // any other tolerance type this returns false.
                return ToleranceType == DimensionToleranceType.Bilateral || ToleranceType == DimensionToleranceType.Limit;
            }
        }

        public bool PositiveToleranceEnabled
        {
            // The upper tolerance is enabled for every tolerance type except the enum's default
            // value, which is the zero-valued member.
            get { return ToleranceType != default(DimensionToleranceType); }
        }

        public AngularDimensionSector TargetSector
        {
            get { return Model.TargetSector; }
            set
            {
                // Unlike the other setters there is no equality check. Every assignment issues the
                // command and raises the notification, even when the same sector is set again.
                ExecutePropertyChangeCommand("TargetSector", value);
                OnPropertyChanged(nameof(TargetSector));
            }
        }

        public AngularDimensionSector SelectionSector
        {
            get { return Model.SelectionSector; }
            set
            {
                ExecutePropertyChangeCommand("SelectionSector", value);
                OnPropertyChanged(nameof(SelectionSector));
            }
        }

        protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
        {
            // The base runs first, then the values derived from the model and ToleranceType are
            // announced, so their getters read the state after the change.
            base.OnPropertyValuesChanged(e);
            OnPropertyChanged(nameof(DimensionValue));
            OnPropertyChanged(nameof(NegativeToleranceEnabled));
            OnPropertyChanged(nameof(PositiveToleranceEnabled));
        }
    }
}
