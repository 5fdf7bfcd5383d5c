/*
 * Exposes the properties of a CenterMarkDocumentItem, held by PropertiesViewModelBase as Model, to
 * a properties editor. Every getter reads straight from Model. Every setter first compares the new
 * value with the model's and does nothing when they are equal. Otherwise it sends the change
 * through the inherited ExecutePropertyChangeCommand and then raises OnPropertyChanged under the
 * same name, so listeners re-read Model after the command has run. The class keeps no state of its
 * own, and the constructor only forwards its services and UI mode to the base.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class CenterMarkPropertiesViewModel : PropertiesViewModelBase<CenterMarkDocumentItem>
    {
        public System.Windows.Point FreePoint
        {
            get
            {
                return Model.FreePoint;
            }
            set
            {
                // The equality check keeps an unchanged value, such as the same point entered
                // again, from issuing a command or a change notification.
                if (Model.FreePoint != value)
                {
                    // The property name is built with nameof, so it follows any rename of this
                    // property in both the command and the notification.
                    ExecutePropertyChangeCommand(nameof(FreePoint), value); OnPropertyChanged(nameof(FreePoint));
                }
            }
        }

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
                    ExecutePropertyChangeCommand(nameof(TargetAnchor), value); OnPropertyChanged(nameof(TargetAnchor));
                }
            }
        }

        public LineStyle LineStyle
        {
            get
            {
                return Model.LineStyle;
            }
            set
            {
                if (Model.LineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(LineStyle), value); OnPropertyChanged(nameof(LineStyle));
                }
            }
        }

        public double Rotation
        {
            get
            {
                return Model.Rotation;
            }
            set
            {
                // The comparison uses the raw value, while the command receives the result of
                // ArcGeometryHelper.NormalizeAngle(value, 360d). A value that differs from
                // Model.Rotation only before normalization still issues a command, and the model
                // can end up holding a number other than the one entered.
                if (Model.Rotation != value)
                {
                    ExecutePropertyChangeCommand(nameof(Rotation), ArcGeometryHelper.NormalizeAngle(value, 360d)); OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        public DrawingDocumentItemType ItemType
        {
            get
            {
                return Model.ItemType;
            }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ItemType), value); OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get
            {
                return Model.Page;
            }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Page), value); OnPropertyChanged(nameof(Page));
                }
            }
        }

        public bool Selectable
        {
            get
            {
                return Model.Selectable;
            }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selectable), value); OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get
            {
                return Model.OriginatedFromTemplate;
            }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value); OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get
            {
                return Model.Anchor;
            }
            set
            {
                // AnchorStyles is a Windows Forms flags enum, so a combination of edges is one
                // value and is compared here as a whole.
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value); OnPropertyChanged(nameof(Anchor));
                }
            }
        }

        public int Id
        {
            get
            {
                return Model.Id;
            }
            set
            {
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Id), value); OnPropertyChanged(nameof(Id));
                }
            }
        }

        public DrawingDocument Document
        {
            get
            {
                return Model.Document;
            }
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Document), value); OnPropertyChanged(nameof(Document));
                }
            }
        }

        /// <summary>
        /// uiMode defaults to ObjectProperties. All four arguments go unchanged to
        /// PropertiesViewModelBase, which supplies Model and ExecutePropertyChangeCommand to the
        /// members above.
        /// </summary>
        public CenterMarkPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,IComponentCompositionService componentCompositionService,IDrawingDocumentUI ui,PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }
    }

}
