/*
 * Property editor for a linear dimension item, built on the shared dimension base. It adds the
 * start and end anchors, reference point, extension direction, arrow and text placement, and
 * additional text. Reads come straight from Model; a write is skipped when the value is equal, and
 * otherwise is passed to ExecutePropertyChangeCommand and then announced with OnPropertyChanged.
 * DimensionValue is measured on demand by the MEF-imported snap anchor service, against the
 * renderer of the model's page. The two enum option lists are built once and cached.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Binds Model to LinearDimensionDocumentItem, so the linear members below are reachable next
    /// to the shared ones.
    /// </summary>
    public class LinearDimensionPropertiesViewModel : DimensionPropertiesViewModelBase<LinearDimensionDocumentItem>
    {
        // Ui props
        private IEnumerable<object> linearDimensionTextPositionItems;
        /// <summary>
        /// Cached arrow position options, null until first read; the text position list above is
        /// filled the same way.
        /// </summary>
        private IEnumerable<object> linearDimensionArrowPositionItems;

        /// <summary>
        /// Set by MEF through Import, not by the constructor; it must be composed before
        /// DimensionValue is read while a UI is present.
        /// </summary>
        [Import]
        private ISnapAnchorService snapAnchorService;

        public LinearDimensionPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                                  IComponentCompositionService componentCompositionService,
                                                  IDrawingDocumentUI ui,
                                                  PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        #region DrawingDocumentUI props

        public IEnumerable<object> LinearDimensionTextPositionItems
        {
            get
            {
                // The assignment inside ?? caches the sequence on first read, so the same instance
                // is handed out afterwards.
                return linearDimensionTextPositionItems ?? (linearDimensionTextPositionItems =
                    typeof(LinearDimensionTextPosition).GetEnumValues().Cast<object>());
            }
        }
        public IEnumerable<object> LinearDimensionArrowPositionItems
        {
            get
            {
                // Same caching, over the LinearDimensionArrowPosition values.
                return linearDimensionArrowPositionItems ?? (linearDimensionArrowPositionItems =
                    typeof(LinearDimensionArrowPosition).GetEnumValues().Cast<object>());
            }
        }

        #endregion

        #region Calculated on execution props

        public double DimensionValue
        {
            get
            {
                // With no UI there is no page renderer, so 0 is returned without touching the
                // service.
                if (Ui == null)
                {
                    return 0;
                }

                // The renderer for Model.Page is fetched on each read and the service measures
                // Model against it; the result is never stored.
                return snapAnchorService.CalculateLinearDimensionValue(Model,
                    Ui.GetPageRenderer(Model.Page));
            }
        }

        #endregion

        #region Linear specific props

        public SnapAnchor StartAnchor
        {
            get { return Model.StartAnchor; }
            set
            {
                // The command runs only when != reports the new anchor as different from
                // Model.StartAnchor; EndAnchor follows the same rule.
                if (Model.StartAnchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(StartAnchor), value);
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
                    ExecutePropertyChangeCommand(nameof(EndAnchor), value);
                    OnPropertyChanged(nameof(EndAnchor));
                }
            }
        }


        /// <summary>
        /// Nullable: null is a value of its own, so clearing a set point, or setting one where
        /// there was none, runs the command.
        /// </summary>
        public System.Windows.Point? DimensionReferencePoint
        {
            get { return Model.DimensionReferencePoint; }
            set
            {
                // The lifted comparison treats two nulls as equal and skips the command; two
                // points compare by X and Y.
                if (Model.DimensionReferencePoint != value)
                {
                    ExecutePropertyChangeCommand(nameof(DimensionReferencePoint), value);
                    OnPropertyChanged(nameof(DimensionReferencePoint));
                }
            }
        }

        public Vector? ExtensionsDirection
        {
            get { return Model.ExtensionsDirection; }
            set
            {
                // Same nullable rules as DimensionReferencePoint, with vectors compared by X and
                // Y.
                if (Model.ExtensionsDirection != value)
                {
                    ExecutePropertyChangeCommand(nameof(ExtensionsDirection), value);
                    OnPropertyChanged(nameof(ExtensionsDirection));
                }
            }
        }

        public LinearDimensionArrowPosition ArrowPosition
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

        public LinearDimensionTextPosition TextPosition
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
                // Strings compare by content; null and empty are different values, so switching
                // between them runs the command.
                if (Model.AdditionalText != value)
                {
                    ExecutePropertyChangeCommand(nameof(AdditionalText), value);
                    OnPropertyChanged(nameof(AdditionalText));
                }
            }
        }

        #endregion
    }
}
