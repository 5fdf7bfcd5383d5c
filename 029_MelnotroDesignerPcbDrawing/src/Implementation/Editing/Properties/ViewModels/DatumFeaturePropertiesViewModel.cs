/*
 * Exposes the editable properties of a DatumFeatureDocumentItem, the inherited Model, to a
 * properties editor: placement and anchoring, label text, leader switch, line styles, text and
 * arrow settings, and the common document-item fields. Each getter reads the model directly. Each
 * setter skips a value equal to the model's current one. Otherwise it sends the change through the
 * inherited ExecutePropertyChangeCommand and then raises OnPropertyChanged with the same name, so
 * bound controls re-read it after the command. The one computed member, SupportLeader, is derived
 * from TargetAnchor and cannot be set. The class has no fields, and the constructor only hands its
 * services and UI mode to the base.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class DatumFeaturePropertiesViewModel : PropertiesViewModelBase<DatumFeatureDocumentItem>
    {
        public System.Windows.Point FreePoint
        {
            get
            {
                return Model.FreePoint;
            }
            set
            {
                // Writes never touch Model directly. An equal value is ignored, and a different
                // one becomes a command followed by a notification, in that order.
                if (Model.FreePoint != value)
                {
                    ExecutePropertyChangeCommand(nameof(FreePoint), value); OnPropertyChanged(nameof(FreePoint));
                }
            }
        }

        /// <summary>
        /// TargetAnchor may be null; SupportLeader below turns that case into a flag.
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
                    ExecutePropertyChangeCommand(nameof(TargetAnchor), value); OnPropertyChanged(nameof(TargetAnchor));
                }
            }
        }

        /// <summary>
        /// Vector is a value type, so != compares both components. Entering the same X and Y again
        /// therefore issues nothing.
        /// </summary>
        public System.Windows.Vector FrameShift
        {
            get
            {
                return Model.FrameShift;
            }
            set
            {
                if (Model.FrameShift != value)
                {
                    ExecutePropertyChangeCommand(nameof(FrameShift), value); OnPropertyChanged(nameof(FrameShift));
                }
            }
        }

        public string Label
        {
            get
            {
                return Model.Label;
            }
            set
            {
                // string != compares contents, so retyping identical text issues nothing. null and
                // an empty string count as different, though, and switching between them does
                // issue a command.
                if (Model.Label != value)
                {
                    ExecutePropertyChangeCommand(nameof(Label), value); OnPropertyChanged(nameof(Label));
                }
            }
        }

        public bool WithLeader
        {
            get
            {
                return Model.WithLeader;
            }
            set
            {
                if (Model.WithLeader != value)
                {
                    // Setting WithLeader issues the command whatever SupportLeader currently
                    // reports; this setter does not consult it.
                    ExecutePropertyChangeCommand(nameof(WithLeader), value); OnPropertyChanged(nameof(WithLeader));
                }
            }
        }

        public LineStyle SymbolLineStyle
        {
            get
            {
                return Model.SymbolLineStyle;
            }
            set
            {
                if (Model.SymbolLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(SymbolLineStyle), value); OnPropertyChanged(nameof(SymbolLineStyle));
                }
            }
        }

        public LineStyle ExtensionLineStyle
        {
            get
            {
                return Model.ExtensionLineStyle;
            }
            set
            {
                if (Model.ExtensionLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ExtensionLineStyle), value); OnPropertyChanged(nameof(ExtensionLineStyle));
                }
            }
        }

        public bool UseDocumentFontForText
        {
            get
            {
                return Model.UseDocumentFontForText;
            }
            set
            {
                if (Model.UseDocumentFontForText != value)
                {
                    ExecutePropertyChangeCommand(nameof(UseDocumentFontForText), value); OnPropertyChanged(nameof(UseDocumentFontForText));
                }
            }
        }

        /// <summary>
        /// Color is a value type, so the check compares channel values, not object identity.
        /// </summary>
        public System.Windows.Media.Color TextColor
        {
            get
            {
                return Model.TextColor;
            }
            set
            {
                if (Model.TextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(TextColor), value); OnPropertyChanged(nameof(TextColor));
                }
            }
        }

        public FontStyle Font
        {
            get
            {
                return Model.Font;
            }
            set
            {
                // Font and the line, arrow and anchor styles are compared with != on their own
                // types. Whether that means identity or content depends on those types.
                if (Model.Font != value)
                {
                    ExecutePropertyChangeCommand(nameof(Font), value); OnPropertyChanged(nameof(Font));
                }
            }
        }

        public ArrowStyle ArrowStyle
        {
            get
            {
                return Model.ArrowStyle;
            }
            set
            {
                if (Model.ArrowStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ArrowStyle), value); OnPropertyChanged(nameof(ArrowStyle));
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

        /// <summary>
        /// Only used to show/hide Anchor property in PropertyGrid.
        /// </summary>
        public System.Windows.Forms.AnchorStyles Anchor
        {
            get
            {
                return Model.Anchor;
            }
            set
            {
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
                // Id is routed through the same command path as every other property, so changing
                // it is not a direct write to the model.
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
                // A change of Document or Page goes through ExecutePropertyChangeCommand like any
                // other value.
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Document), value); OnPropertyChanged(nameof(Document));
                }
            }
        }

        /// <summary>
        /// Read-only and computed on every read: it is true exactly when Model.TargetAnchor is not
        /// null. Changing TargetAnchor through this class raises only the TargetAnchor notice.
        /// </summary>
        public bool SupportLeader
        {
            get
            {
                return Model.TargetAnchor != null;
            }
        }

        /// <summary>
        /// uiMode defaults to ObjectProperties. The services passed here are what the base uses to
        /// provide Model and run ExecutePropertyChangeCommand.
        /// </summary>
        public DatumFeaturePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,IComponentCompositionService componentCompositionService,IDrawingDocumentUI ui,PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }
    }
}
