/*
 * Presents an arc item's geometry and shared item attributes as bindable properties for a property
 * editor. The center coordinates, the two angles and the radius are not written to the model
 * directly. Each of those setters creates an ArcState from CommandsService and Model, then moves
 * one of the arc's points with an edit strategy while the model's property notifications are
 * suspended. It calls CommitChanges only after that block ends. All other setters pass the new
 * value to ExecutePropertyChangeCommand under the property's name and raise PropertyChanged, and
 * OnPropertyValuesChanged turns a CenterPoint change into updates of the two coordinate
 * properties.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class ArcPropertiesViewModel : PropertiesViewModelBase<ArcDocumentItem>
    {
        /// <summary>
        /// One strategy per kind of point edit, kept for the view model's lifetime and reused by
        /// every setter call; only the two extreme-point strategies set HoldArcDirection to true,
        /// while the center and middle strategies keep their defaults.
        /// </summary>
        private readonly CenterPointEditStrategy centerPointEditStrategy = new CenterPointEditStrategy();
        private readonly FirstExtremePointEditStrategy extremePoint1EditStrategy = new FirstExtremePointEditStrategy
        {
            HoldArcDirection = true,
        };
        private readonly SecondExtremePointEditStrategy extremePoint2EditStrategy = new SecondExtremePointEditStrategy
        {
            HoldArcDirection = true,
        };
        private readonly MiddlePointEditStrategy middlePointEditStrategy = new MiddlePointEditStrategy();

        public ArcPropertiesViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) :
            base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        public ArcPropertiesViewModel()
        {
        }

        public double CenterPointX
        {
            get => CenterPoint.X;
            set
            {
                // Exact double comparison: retyping the current X returns before any ArcState is
                // created, so no commit is made.
                if (CenterPoint.X == value)
                    return;
                // Only X changes and the current Y is kept; the center strategy decides how the
                // arc's other points follow the new center.
                Point c = new Point(value, CenterPoint.Y);
                ArcState state = new ArcState(CommandsService, Model);
                using (Model.SuspendPropertyNotifications())
                {
                    centerPointEditStrategy.EditPoint(Model, c);
                }
                // Committed after the using block has closed, so the commit runs with the model's
                // notifications no longer suspended.
                state.CommitChanges();
            }
        }

        public double CenterPointY
        {
            get => CenterPoint.Y;
            set
            {
                if (CenterPoint.Y == value)
                    return;

                Point c = new Point(CenterPoint.X, value);
                ArcState state = new ArcState(CommandsService, Model);
                using (Model.SuspendPropertyNotifications())
                {
                    centerPointEditStrategy.EditPoint(Model, c);
                }
                state.CommitChanges();
            }
        }

        /// <summary>
        /// For a clockwise arc the getter reports the model's EndAngle as the start, and EndAngle
        /// reports StartAngle, so the pair is always shown in counter-clockwise order; a clockwise
        /// arc stored as start 90, end 30 is shown as start 30, end 90.
        /// </summary>
        public double StartAngle
        {
            get =>
                Model.IsClockwiseAngle
                    ? Model.EndAngle
                    : Model.StartAngle;
            set
            {
                // Compared with the displayed, possibly swapped, value, not with Model.StartAngle.
                if (StartAngle == value)
                    return;

                ArcState state = new ArcState(CommandsService, Model);
                using (Model.SuspendPropertyNotifications())
                {
                    // The arc is put into counter-clockwise form before the angle is turned into a
                    // point, matching the order the getter shows, so the typed start angle moves
                    // the first extreme point.
                    Model.MakeArcCounterClockwise();
                    Point extremePoint = Model.GetPointByAngle(value);
                    extremePoint1EditStrategy.EditPoint(Model, extremePoint);
                    // Runs inside the suspended block, so the model's angles are already fixed up
                    // when the state is committed.
                    NormalizeModelAnglesValues();
                }
                state.CommitChanges();
            }
        }

        /// <summary>
        /// Repairs the model's angles after an angle edit. When start and end have become equal,
        /// the arc is rebuilt as a full counter-clockwise circle from 0 to 360, with both extreme
        /// points at CenterPoint + Normal * Radius and the middle point opposite at CenterPoint -
        /// Normal * Radius. Otherwise an end angle of 0 is rewritten as 360, so start 90, end 0
        /// becomes 90 to 360.
        /// </summary>
        private void NormalizeModelAnglesValues()
        {
            if (Model.StartAngle == Model.EndAngle)
            {
                Model.StartAngle = 0;
                Model.EndAngle = 360;
                Model.IsClockwiseAngle = false;
                Vector normalProjection = ArcGeometryHelper.Normal * Model.Radius;
                Point extremePoint = Model.CenterPoint + normalProjection;
                Model.ExtremePoint1 = extremePoint;
                Model.ExtremePoint2 = extremePoint;
                Model.MiddlePoint = Model.CenterPoint - normalProjection;
            }
            else if (Model.EndAngle == 0)
            {
                Model.EndAngle = 360;
            }
        }

        public double EndAngle
        {
            get =>
                Model.IsClockwiseAngle
                    ? Model.StartAngle
                    : Model.EndAngle;
            set
            {
                if (EndAngle == value)
                    return;

                ArcState state = new ArcState(CommandsService, Model);
                using (Model.SuspendPropertyNotifications())
                {
                    // Same order as in StartAngle, but the typed angle moves the second extreme
                    // point.
                    Model.MakeArcCounterClockwise();
                    Point extremePoint = Model.GetPointByAngle(value);
                    extremePoint2EditStrategy.EditPoint(Model, extremePoint);
                    NormalizeModelAnglesValues();
                }
                state.CommitChanges();
            }
        }

        public double Radius
        {
            get => Model.Radius;
            set
            {
                // The check runs before Math.Abs, so typing -5 on a radius of 5 is not skipped; it
                // becomes 5 and still goes through an edit and a commit.
                if (Radius == value)
                    return;

                value = Math.Abs(value);

                // The middle point is moved along the ray from the center through its current
                // position to the new distance: center (0,0), middle (3,4), length 5 and new
                // radius 10 give middle (6,8), which the middle strategy then applies to the
                // model.
                Vector previousRadius = MiddlePoint - CenterPoint;
                Point middlePoint = CenterPoint + previousRadius * (value / previousRadius.Length);

                ArcState state = new ArcState(CommandsService, Model);
                using (Model.SuspendPropertyNotifications())
                {
                    middlePointEditStrategy.EditPoint(Model, middlePoint);
                }
                state.CommitChanges();
            }
        }

        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);
            // The literal must match the CenterPoint property name; CenterPointX and CenterPointY
            // read CenterPoint, so they are raised whenever it changes.
            if (e.PropertyName != "CenterPoint")
                return;
            OnPropertyChanged("CenterPointX");
            OnPropertyChanged("CenterPointY");
        }

        /// <summary>
        /// This and the following properties share one pattern: return when the model already holds
        /// the value, otherwise send it through ExecutePropertyChangeCommand under the property's
        /// own name and raise PropertyChanged for that name.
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

        public Point ExtremePoint1
        {
            get => this.Model.ExtremePoint1;
            set
            {
                // !(a != value) is the same as a == value, so an unchanged point is skipped.
                if (!(this.Model.ExtremePoint1 != value))
                    return;
                this.ExecutePropertyChangeCommand(nameof(ExtremePoint1), value);
                this.OnPropertyChanged(nameof(ExtremePoint1));
            }
        }

        public Point ExtremePoint2
        {
            get => this.Model.ExtremePoint2;
            set
            {
                if (!(this.Model.ExtremePoint2 != value))
                    return;
                this.ExecutePropertyChangeCommand(nameof(ExtremePoint2), value);
                this.OnPropertyChanged(nameof(ExtremePoint2));
            }
        }

        public Point MiddlePoint
        {
            get => this.Model.MiddlePoint;
            set
            {
                if (!(this.Model.MiddlePoint != value))
                    return;
                this.ExecutePropertyChangeCommand(nameof(MiddlePoint), value);
                this.OnPropertyChanged(nameof(MiddlePoint));
            }
        }

        /// <summary>
        /// Unlike CenterPointX and CenterPointY, this setter uses no edit strategy or ArcState; the
        /// whole point goes straight to ExecutePropertyChangeCommand.
        /// </summary>
        public Point CenterPoint
        {
            get => this.Model.CenterPoint;
            set
            {
                if (!(this.Model.CenterPoint != value))
                    return;
                this.ExecutePropertyChangeCommand(nameof(CenterPoint), value);
                this.OnPropertyChanged(nameof(CenterPoint));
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

        public bool IsClockwiseAngle
        {
            get => this.Model.IsClockwiseAngle;
            set
            {
                if (this.Model.IsClockwiseAngle == value)
                    return;
                this.ExecutePropertyChangeCommand(nameof(IsClockwiseAngle), value);
                this.OnPropertyChanged(nameof(IsClockwiseAngle));
            }
        }

        public DrawingDocumentPage Page
        {
            get => this.Model.Page;
            set
            {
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
