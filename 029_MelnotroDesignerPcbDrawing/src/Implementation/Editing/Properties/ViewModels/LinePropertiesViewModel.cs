/*
 * Presents a straight line item's end points, style and shared item attributes as bindable
 * properties for a property editor. Each end point is editable as a whole Point and as separate X
 * and Y values. Every setter returns when the model already holds the value; otherwise it passes
 * the value to ExecutePropertyChangeCommand under the property's name and raises PropertyChanged.
 * OnPropertyValuesChanged turns StartPoint and EndPoint changes into updates of their coordinate
 * properties, and property names appear both as nameof and as string literals.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class LinePropertiesViewModel : PropertiesViewModelBase<LineDocumentItem>
    {
        public LinePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Each coordinate is its own property and is sent as its own command, separate from
        /// StartPoint.
        /// </summary>
        public double StartPointX
        {
            get => this.Model.StartPointX;
            set
            {
                // Math.Abs(a - b) <= 0.0 holds only when the two values are exactly equal, so 1.0
                // against 1.0000001 still counts as a change; a NaN value fails the test and is
                // always sent.
                if (Math.Abs(Model.StartPointX - value) <= 0.0)
                    return;
                ExecutePropertyChangeCommand(nameof(StartPointX), value);
                OnPropertyChanged(nameof(StartPointX));
            }
        }

        public double StartPointY
        {
            get => this.Model.StartPointY;
            set
            {
                if (Math.Abs(Model.StartPointY - value) <= 0.0)
                    return;
                ExecutePropertyChangeCommand(nameof(StartPointY), value);
                OnPropertyChanged(nameof(StartPointY));
            }
        }

        public double EndPointX
        {
            get => this.Model.EndPointX;
            set
            {
                if (Math.Abs(Model.EndPointX - value) <= 0.0)
                    return;
                ExecutePropertyChangeCommand(nameof(EndPointX), value);
                OnPropertyChanged(nameof(EndPointX));
            }
        }

        public double EndPointY
        {
            get => this.Model.EndPointY;
            set
            {
                if (Math.Abs(Model.EndPointY - value) <= 0.0)
                    return;
                ExecutePropertyChangeCommand(nameof(EndPointY), value);
                OnPropertyChanged(nameof(EndPointY));
            }
        }

        /// <summary>
        /// Maps point changes to the coordinate properties that read them: a StartPoint change
        /// raises StartPointX and StartPointY, and an EndPoint change raises EndPointX and
        /// EndPointY.
        /// </summary>
        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);
            // This branch doesn't return, so a single call still reaches the EndPoint check below.
            if (e.PropertyName == nameof(StartPoint))
            {
                OnPropertyChanged(nameof(StartPointX));
                OnPropertyChanged(nameof(StartPointY));
            }
            if (!(e.PropertyName == nameof(EndPoint)))
                return;
            OnPropertyChanged(nameof(EndPointX));
            OnPropertyChanged(nameof(EndPointY));
        }

        public Point StartPoint
        {
            get => this.Model.StartPoint;
            set
            {
                // !(a != value) is a == value, so an equal point is skipped.
                if (!(Model.StartPoint != value))
                    return;
                // The literal equals nameof(StartPoint), which OnPropertyValuesChanged compares
                // against; renaming the property means updating these literals too.
                ExecutePropertyChangeCommand("StartPoint", value);
                OnPropertyChanged("StartPoint");
            }
        }

        public Point EndPoint
        {
            get => this.Model.EndPoint;
            set
            {
                if (!(Model.EndPoint != value))
                    return;
                ExecutePropertyChangeCommand("EndPoint", value);
                OnPropertyChanged("EndPoint");
            }
        }

        public LineStyle LineStyle
        {
            get => this.Model.LineStyle;
            set
            {
                // Here the check is written as ==, with the same effect as the !(a != value) form
                // used for the points.
                if (this.Model.LineStyle == value)
                    return;
                ExecutePropertyChangeCommand("LineStyle", value);
                OnPropertyChanged("LineStyle");
            }
        }

        /// <summary>
        /// From here on every property repeats the skip, command and notify sequence with a string
        /// literal as the name, for the attributes shared by all items.
        /// </summary>
        public DrawingDocumentItemType ItemType
        {
            get => this.Model.ItemType;
            set
            {
                if (this.Model.ItemType == value)
                    return;
                ExecutePropertyChangeCommand("ItemType", value);
                OnPropertyChanged("ItemType");
            }
        }

        public DrawingDocumentPage Page
        {
            get => this.Model.Page;
            set
            {
                // Page and Document are compared with ==, which is reference identity unless their
                // types define the operator.
                if (this.Model.Page == value)
                    return;
                ExecutePropertyChangeCommand("Page", value);
                OnPropertyChanged("Page");
            }
        }

        public bool Selectable
        {
            get => this.Model.Selectable;
            set
            {
                if (this.Model.Selectable == value)
                    return;
                ExecutePropertyChangeCommand("Selectable", value);
                OnPropertyChanged("Selectable");
            }
        }

        public bool OriginatedFromTemplate
        {
            get => this.Model.OriginatedFromTemplate;
            set
            {
                if (this.Model.OriginatedFromTemplate == value)
                    return;
                ExecutePropertyChangeCommand("OriginatedFromTemplate", value);
                OnPropertyChanged("OriginatedFromTemplate");
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get => this.Model.Anchor;
            set
            {
                if (this.Model.Anchor == value)
                    return;
                ExecutePropertyChangeCommand("Anchor", value);
                OnPropertyChanged("Anchor");
            }
        }

        public int Id
        {
            get => this.Model.Id;
            set
            {
                if (this.Model.Id == value)
                    return;
                ExecutePropertyChangeCommand("Id", value);
                OnPropertyChanged("Id");
            }
        }

        public DrawingDocument Document
        {
            get => this.Model.Document;
            set
            {
                if (this.Model.Document == value)
                    return;
                ExecutePropertyChangeCommand("Document", value);
                OnPropertyChanged("Document");
            }
        }
    }
}
