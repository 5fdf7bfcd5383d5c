/*
 * Exposes a diametral dimension item's settings to a property editor, reading each one straight
 * from the wrapped Model. Each settable property compares the new value with the model's current
 * one. Only when they differ does it pass the name and value to ExecutePropertyChangeCommand and
 * then raise OnPropertyChanged under the same name. The two enum option lists are built on first
 * read and reused. DimensionValue is computed on every read by the imported snap anchor service,
 * from the model and the renderer of the model's page.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Binds the base's generic Model to DiametralDimensionDocumentItem, so Model exposes the
    /// diametral members used below alongside the shared dimension ones.
    /// </summary>
    public class DiametralDimensionPropertiesViewModel : DimensionPropertiesViewModelBase<DiametralDimensionDocumentItem>
    {
        /// <summary>
        /// Cached arrow position options; null until DiametralDimensionArrowPositionItems is first
        /// read.
        /// </summary>
        private IEnumerable<object> diametralDimensionArrowPositionItems;
        private IEnumerable<object> diametralDimensionTextPositionItems;

        /// <summary>
        /// Filled by MEF composition through the Import attribute, not by the constructor, so
        /// composition must have happened before DimensionValue is read while Ui is set.
        /// </summary>
        [Import]
        private ISnapAnchorService snapAnchorService;

        public DiametralDimensionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                                     IComponentCompositionService componentCompositionService,
                                                     IDrawingDocumentUI ui,
                                                     PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        #region DrawingDocumentUI props

        public IEnumerable<object> DiametralDimensionArrowPositionItems
        {
            get
            {
                // The assignment inside ?? stores the sequence on first read, so later reads
                // return the same instance; Cast<object> wraps the array from GetEnumValues, so
                // each enumeration walks that same array again.
                return diametralDimensionArrowPositionItems ?? (diametralDimensionArrowPositionItems =
                    typeof(DiametralDimensionArrowPosition).GetEnumValues().Cast<object>());
            }
        }

        public IEnumerable<object> DiametralDimensionTextPositionItems
        {
            get
            {
                // Same caching as the arrow list, over the DiametralDimensionTextPosition values.
                return diametralDimensionTextPositionItems ??
                    (diametralDimensionTextPositionItems = typeof(DiametralDimensionTextPosition).GetEnumValues().Cast<object>());
            }
        }

        #endregion

        #region Calculated on execution props
        public double DimensionValue
        {
            get
            {
                // Without a UI there is no page renderer to measure against, so 0 is reported and
                // the service is not called.
                if (Ui == null)
                {
                    return 0;
                }

                // Model.Page picks the renderer and the service measures Model against it; the
                // value is recalculated on every read and never stored.
                return snapAnchorService.CalculateDiametralDimensionValue(Model,
                    Ui.GetPageRenderer(Model.Page));
            }
        }
        #endregion

        #region Diametral dimension specific props
        public SnapAnchor TargetAnchor
        {
            get { return Model.TargetAnchor; }
            set
            {
                // Equal values stop here, so no command runs and no notification is raised;
                // setting TargetAnchor to the anchor it already has is a no-op.
                if (Model.TargetAnchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(TargetAnchor), value);
                    // Raised after the command returns, so a listener that rereads the property
                    // sees Model as it stands after the command.
                    OnPropertyChanged(nameof(TargetAnchor));
                }
            }
        }

        public Vector Leader
        {
            get { return Model.Leader; }
            set
            {
                // Vector equality compares X and Y, so a new vector with the same components
                // counts as unchanged and runs nothing.
                if (Model.Leader != value)
                {
                    ExecutePropertyChangeCommand(nameof(Leader), value);
                    OnPropertyChanged(nameof(Leader));
                }
            }
        }

        public DiametralDimensionArrowPosition ArrowPosition
        {
            get { return Model.ArrowPosition; }
            set
            {
                if (Model.ArrowPosition != value)
                {
                    ExecutePropertyChangeCommand(nameof(ArrowPosition), value);
                    OnPropertyChanged(nameof(ArrowPosition));
                }
            }
        }

        public DiametralDimensionTextPosition TextPosition
        {
            get { return Model.TextPosition; }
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
            get { return Model.ShowAdditionalText; }
            set
            {
                if (Model.ShowAdditionalText != value)
                {
                    ExecutePropertyChangeCommand(nameof(ShowAdditionalText), value);
                    OnPropertyChanged(nameof(ShowAdditionalText));
                }
            }
        }

        public string AdditionalText
        {
            get { return Model.AdditionalText; }
            set
            {
                // String != compares contents; null and an empty string count as different, so
                // switching between them runs the command.
                if (Model.AdditionalText != value)
                {
                    ExecutePropertyChangeCommand(nameof(AdditionalText), value);
                    OnPropertyChanged(nameof(AdditionalText));
                }
            }
        }

        public DiametralDimensionElbowPosition ElbowPosition
        {
            get { return Model.ElbowPosition; }
            set
            {
                if (Model.ElbowPosition != value)
                {
                    ExecutePropertyChangeCommand(nameof(ElbowPosition), value);
                    OnPropertyChanged(nameof(ElbowPosition));
                }
            }
        }

        #endregion
    }
}
