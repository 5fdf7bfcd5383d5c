/*
 * Presents a circle item's center, radius, styles and shared item attributes as bindable
 * properties for a property editor. Each setter returns when the model already holds the value;
 * otherwise it passes the value to ExecutePropertyChangeCommand under the property's name and
 * raises PropertyChanged. The center is editable both as a Point and as separate X and Y values,
 * and a Center change is turned into updates of CenterX and CenterY. A graphic resources service
 * is injected by MEF and exposed read-only.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class CirclePropertiesViewModel : PropertiesViewModelBase<CircleDocumentItem>
    {
        /// <summary>
        /// Set by MEF composition, not by the constructor; it stays null until the instance has
        /// been composed, and GraphicResourcesService returns whatever this field holds.
        /// </summary>
        [Import]
        private IGraphicResourcesService graphicResourcesService;

        public CirclePropertiesViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) :
            base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        public double Radius
        {
            get => this.Model.Radius;
            set
            {
                // Compared before Math.Abs: a radius of 5 set to -5 passes the check, is turned
                // into 5 and is still sent as a command.
                if (this.Model.Radius == value)
                    return;
                value = System.Math.Abs(value);
                this.ExecutePropertyChangeCommand(nameof(Radius), value);
                this.OnPropertyChanged(nameof(Radius));
            }
        }

        public IGraphicResourcesService GraphicResourcesService
        {
            get => this.graphicResourcesService;
        }

        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);
            // Only a Center change fans out; CenterX and CenterY are read from the model, so they
            // must be refreshed whenever the whole point is replaced.
            if (!(e.PropertyName == nameof(Center)))
                return;
            this.OnPropertyChanged(nameof(CenterX));
            this.OnPropertyChanged(nameof(CenterY));
        }

        public Point Center
        {
            get => this.Model.Center;
            set
            {
                // !(a != value) means a == value, so an equal point is skipped.
                if (!(this.Model.Center != value))
                    return;
                this.ExecutePropertyChangeCommand(nameof(Center), value);
                this.OnPropertyChanged(nameof(Center));
            }
        }

        /// <summary>
        /// Sent as its own CenterX command, separate from Center; this setter raises only CenterX.
        /// </summary>
        public double CenterX
        {
            get => this.Model.CenterX;
            set
            {
                if (this.Model.CenterX == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(CenterX), value);
                this.OnPropertyChanged(nameof(CenterX));
            }
        }

        public double CenterY
        {
            get => this.Model.CenterY;
            set
            {
                if (this.Model.CenterY == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(CenterY), value);
                this.OnPropertyChanged(nameof(CenterY));
            }
        }

        public LineStyle LineStyle
        {
            get => this.Model.LineStyle;
            set
            {
                if (!(this.Model.LineStyle != value))
                    return;
                this.ExecutePropertyChangeCommand(nameof(LineStyle), value);
                this.OnPropertyChanged(nameof(LineStyle));
            }
        }

        /// <summary>
        /// Like the other setters, a fill equal to the model's is dropped without issuing a
        /// command.
        /// </summary>
        public FillStyle FillStyle
        {
            get => this.Model.FillStyle;
            set
            {
                if (!(this.Model.FillStyle != value))
                    return;
                this.ExecutePropertyChangeCommand(nameof(FillStyle), value);
                this.OnPropertyChanged(nameof(FillStyle));
            }
        }

        /// <summary>
        /// The remaining properties repeat the same pattern for the attributes every item shares.
        /// </summary>
        public DrawingDocumentItemType ItemType
        {
            get => this.Model.ItemType;
            set
            {
                if (this.Model.ItemType == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(ItemType), value);
                this.OnPropertyChanged(nameof(ItemType));
            }
        }

        public DrawingDocumentPage Page
        {
            get => this.Model.Page;
            set
            {
                // For Page and Document, == is whatever equality those types define, or reference
                // identity if they define none.
                if (this.Model.Page == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(Page), value);
                this.OnPropertyChanged(nameof(Page));
            }
        }

        public bool Selectable
        {
            get => this.Model.Selectable;
            set
            {
                if (this.Model.Selectable == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(Selectable), value);
                this.OnPropertyChanged(nameof(Selectable));
            }
        }

        public bool OriginatedFromTemplate
        {
            get => this.Model.OriginatedFromTemplate;
            set
            {
                if (this.Model.OriginatedFromTemplate == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                this.OnPropertyChanged(nameof(OriginatedFromTemplate));
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get => this.Model.Anchor;
            set
            {
                if (this.Model.Anchor == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(Anchor), value);
                this.OnPropertyChanged(nameof(Anchor));
            }
        }

        public int Id
        {
            get => this.Model.Id;
            set
            {
                // Even the item's Id goes through a command rather than being set on the model
                // directly.
                if (this.Model.Id == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(Id), value);
                this.OnPropertyChanged(nameof(Id));
            }
        }

        public DrawingDocument Document
        {
            get => this.Model.Document;
            set
            {
                if (this.Model.Document == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(Document), value);
                this.OnPropertyChanged(nameof(Document));
            }
        }
    }
}
