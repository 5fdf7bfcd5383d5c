/*
 * Exposes a rectangle drawing item's properties for binding in a properties editor. Each getter
 * reads straight from Model, and each setter hands the edit to ExecutePropertyChangeCommand under
 * the property's own name, then raises that property's change notification. Most setters first
 * compare the new value with the model's value and do nothing on a match, so binding the same
 * value again issues no command. Changes that come from the model side arrive through
 * OnPropertyValuesChanged, which turns a Rect change into refreshes of the four coordinate
 * properties.
 */
using System;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class RectanglePropertiesViewModel : PropertiesViewModelBase<RectangleDocumentItem>
    {
        /// <summary>
        /// Filled by attribute-based composition once imports are satisfied, not by the
        /// constructor, so GraphicResourcesService reads null before that.
        /// </summary>
        [Import]
        private IGraphicResourcesService graphicResourcesService;

        /// <summary>
        /// uiMode defaults to ObjectProperties, and all four arguments are passed unchanged to the
        /// base class.
        /// </summary>
        public RectanglePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }
        public IGraphicResourcesService GraphicResourcesService => graphicResourcesService;

        public double LocationX
        {
            get
            {
                return Model.LocationX;
            }
            set
            {
                // double.Epsilon is the smallest positive double, so this check works as a plain
                // inequality: going from 10.0 to 10.5 passes, and 10.0 to 10.0 does not. A NaN on
                // either side never passes, because Math.Abs of NaN compared with Epsilon is
                // false.
                if (Math.Abs(Model.LocationX - value) > double.Epsilon)
                {
                    // The command runs before the notification, so a binding that re-reads the
                    // getter in response reads Model after the command has run.
                    ExecutePropertyChangeCommand(nameof(LocationX), value);
                    OnPropertyChanged(nameof(LocationX));
                }
            }
        }

        public double LocationY
        {
            get
            {
                return Model.LocationY;
            }
            set
            {
                if (Math.Abs(Model.LocationY - value) > double.Epsilon)
                {
                    ExecutePropertyChangeCommand(nameof(LocationY), value);
                    OnPropertyChanged(nameof(LocationY));
                }
            }
        }

        public double Rotation
        {
            get
            {
                // This is the only getter here that returns a value (0) when no Model is attached;
                // the other getters dereference Model directly.
                return Model?.Rotation ?? 0;
            }
            set
            {
                // There is no equality check on this setter: each assignment is passed through
                // NormalizeAngle, sent as a command, and then raised as a Rotation change.
                ExecutePropertyChangeCommand(nameof(Rotation), value.NormalizeAngle());
                OnPropertyChanged(nameof(Rotation));
            }
        }

        public double Width
        {
            get
            {
                return Model.Width;
            }
            set
            {
                if (Math.Abs(Model.Width - value) > double.Epsilon)
                {
                    ExecutePropertyChangeCommand(nameof(Width), value);
                    OnPropertyChanged(nameof(Width));
                }
            }
        }

        public double Height
        {
            get
            {
                return Model.Height;
            }
            set
            {
                if (Math.Abs(Model.Height - value) > double.Epsilon)
                {
                    ExecutePropertyChangeCommand(nameof(Height), value);
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        /// <summary>
        /// Base handling runs first, then the extra fan-out below.
        /// </summary>
        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);

            // When the model reports Rect, this view model re-raises LocationX, LocationY, Width
            // and Height, so views bound to those four re-read them from Model.
            if (e.PropertyName == nameof(RectangleDocumentItem.Rect))
            {
                OnPropertyChanged(nameof(LocationX));
                OnPropertyChanged(nameof(LocationY));
                OnPropertyChanged(nameof(Width));
                OnPropertyChanged(nameof(Height));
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
                // From here on, setters compare with != and skip equal values. For the enum-typed
                // properties this is a value comparison.
                if (Model.LineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(LineStyle), value);
                    OnPropertyChanged(nameof(LineStyle));
                }
            }
        }

        public FillStyle FillStyle
        {
            get
            {
                return Model.FillStyle;
            }
            set
            {
                if (Model.FillStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(FillStyle), value);
                    OnPropertyChanged(nameof(FillStyle));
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
                    ExecutePropertyChangeCommand(nameof(ItemType), value);
                    OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public System.Windows.Rect Rect
        {
            get
            {
                return Model.Rect;
            }
            set
            {
                // System.Windows.Rect compares by value. Setting Rect raises only Rect here; the
                // four coordinate properties refresh when the model reports Rect back through
                // OnPropertyValuesChanged.
                if (Model.Rect != value)
                {
                    ExecutePropertyChangeCommand(nameof(Rect), value);
                    OnPropertyChanged(nameof(Rect));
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
                    ExecutePropertyChangeCommand(nameof(Page), value);
                    OnPropertyChanged(nameof(Page));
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
                    ExecutePropertyChangeCommand(nameof(Selectable), value);
                    OnPropertyChanged(nameof(Selectable));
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
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(OriginatedFromTemplate));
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
                // AnchorStyles is a flags value and is compared as a whole, so changing Top|Left
                // to Top|Right counts as a change.
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value);
                    OnPropertyChanged(nameof(Anchor));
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
                // The item's Id can be edited through the same command path as any visual
                // property.
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Id), value);
                    OnPropertyChanged(nameof(Id));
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
                // Page and Document are compared with != as declared for those types.
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }
    }
}
