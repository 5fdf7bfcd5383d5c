/*
 * Region vertex editors use these two classes to edit single polygon segments. SegmentState takes
 * a snapshot of a segment, so edits can be saved, restored to the last save, or rolled back to the
 * first snapshot. SegmentWrapper sits over a segment. For an arc it keeps a working ArcFigure and
 * an unchanged copy made when the wrapper was created. Edit methods change the working arc, and
 * UpdateTargetArc writes it back to the segment. Callers pass a SegmentState so that an arc whose
 * radius has dropped to zero can reload usable geometry.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region
{
    /// <summary>
    /// OldState is a clone made at construction and is never written again. SavedState starts out
    /// as the same instance and gets its own clone on the first Save.
    /// </summary>
    public class SegmentState
    {
        public DrawingPolySegment Segment
        {
            get;
        }
        private DrawingPolySegment OldState
        {
            get;
        }
        private DrawingPolySegment SavedState
        {
            get; set;
        }
        public Point OldSegmentPoint => this.OldState.Point;
        public SegmentState(DrawingPolySegment segment)
        {
            this.Segment = segment;
            this.OldState = (DrawingPolySegment)segment.Clone();
            this.SavedState = this.OldState;
        }
        public void Save()
        {
            // This is a reference check. On the first Save, SavedState still points at OldState,
            // so it is cloned first. Without that, CopyTo would overwrite the original snapshot,
            // and Rollback would only reach the last save.
            if ((object)this.OldState == (object)this.SavedState)
            {
                SavedState = CloneOldSegment();
            }
            this.Segment.CopyTo(this.SavedState);
        }
        /// <summary>
        /// Restore returns the segment to the last Save, or to the construction-time state if Save
        /// was never called.
        /// </summary>
        public void Restore()
        {
            this.SavedState.CopyTo(this.Segment);
        }
        /// <summary>
        /// Rollback returns the segment to its state when this SegmentState was created, ignoring
        /// any saves.
        /// </summary>
        public void Rollback()
        {
            this.OldState.CopyTo(this.Segment);
        }
        public DrawingPolySegment CloneOldSegment()
        {
            return (DrawingPolySegment) OldState.Clone();
        }
        public DrawingPolySegment CloneSavedSegment()
        {
            return (DrawingPolySegment) SavedState.Clone();
        }
    }

    public class SegmentWrapper
    {
        private DrawingPolySegment Target
        {
            get;
        }
        public Point SegmentPoint
        {
            get { return this.Target.Point; }
            set { this.Target.Point = value; }
        }
        public bool IsArc
        {
            get { return this.Target.Kind == PolySegmentKind.Arc; }
        }
        public bool IsLine
        {
            get { return this.Target.Kind == PolySegmentKind.Line; }
        }
        public Point ArcStartPoint => this.arc.ExtremePoint1;
        public Point ArcEndPoint => this.arc.ExtremePoint2;
        public Point ArcCenter => this.arc.CenterPoint;
        public Point ArcMiddlePoint => this.arc.MiddlePoint;
        public double Radius => this.arc.Radius;
        public bool IsClockwise => this.arc.IsClockwiseAngle;
        public double ArcStartAngle => this.arc.StartAngle;
        public double ArcEndAngle => this.arc.EndAngle;
        /// <summary>
        /// A non-arc segment gives 0 here. For an arc, if the normalized end-minus-start difference
        /// is 90, a counterclockwise arc gives -90 and a clockwise arc gives 270.
        /// </summary>
        public double ArcFullAngle
		{
			get
			{
				if (this.arc == null)
				{
					return 0;
				}
                double angle = ArcGeometryHelper.NormalizeAngle(this.arc.EndAngle - this.arc.StartAngle, 360);
                if (!this.arc.IsClockwiseAngle)
                {
                    return -angle;
                }
                return 360 - angle;
            }
        }
        /// <summary>
        /// The arc figures are built only when the segment is already an arc. The other Arc*
        /// members use them without a null check, so callers use those members only while IsArc
        /// holds, or after MakeArc.
        /// </summary>
        public SegmentWrapper(DrawingPolySegment target)
        {
            this.Target = target;

            if (IsArc)
            {
                InitAsArc();
            }
        }
		/// <summary>
		/// oldArc keeps the geometry as it was converted from the segment. arc is a separate copy
		/// that the edit methods change.
		/// </summary>
		private void InitAsArc()
        {
            this.oldArc = this.Target.ToArcFigure();
            this.arc = new ArcFigure();
            this.arc.CopyFrom(this.oldArc);
        }
        /// <summary>
        /// These strategies are static and shared by every wrapper. The numbers 1 and 2 pick the
        /// extreme point, as the start-point and end-point edit methods below show.
        /// </summary>
        private readonly static ExtremePointEditStrategy moveStartPointStrategy = new ExtremePointEditStrategy(1);
        private readonly static ExtremePointEditStrategy moveEndPointStrategy = new ExtremePointEditStrategy(2);
        private readonly static FirstExtremePointEditStrategy rotateStartPointStrategy = new FirstExtremePointEditStrategy();
        private readonly static SecondExtremePointEditStrategy rotateEndPointStrategy = new SecondExtremePointEditStrategy();
        private readonly static MiddlePointCreationStrategy middlePointCreationStrategy = new MiddlePointCreationStrategy();
        private ArcFigure arc;
        private IArcFigure oldArc;

        /// <summary>
        /// The arc is built from its end points and a middle point and then written back to the
        /// segment at once.
        /// </summary>
        public void InitArcByMiddleAndExtremePoints(Point arcStartPoint, Point middlePoint, Point arcEndPoint)
        {
            this.arc.ExtremePoint1 = arcStartPoint;
            this.arc.ExtremePoint2 = arcEndPoint;
            EditArcSegmentByMiddlePoint(middlePoint);
            UpdateTargetArc();
        }

        public void InitArcByCenterAndExtremePoints(Point arcStartPoint, Point centerPoint, Point arcEndPoint)
        {
            this.arc.ExtremePoint1 = arcStartPoint;
            this.arc.ExtremePoint2 = arcEndPoint;
            this.arc.EditArcSegmentByCenterPoint(centerPoint);
            UpdateTargetArc();
        }

        /// <summary>
        /// This sets every arc value directly and derives the radius from the middle point's
        /// distance to the center. Unlike the other Init methods, it does not call UpdateTargetArc,
        /// so the caller must write the arc back.
        /// </summary>
        public void InitArcByAllArcPoints(Point startPoint, Point endPoint, Point arcCenterPoint, Point middlePoint)
        {
            this.Target.Kind = PolySegmentKind.Arc;
            this.arc.ExtremePoint1 = startPoint;
            this.arc.ExtremePoint2 = endPoint;
            this.arc.CenterPoint = arcCenterPoint;
            this.arc.MiddlePoint = middlePoint;
            this.arc.Radius = (middlePoint - arcCenterPoint).Length;
            this.arc.DetermineAnglesByArcPoints();
        }

        /// <summary>
        /// MakeArc sets the segment's kind first, so InitAsArc converts the segment's current data
        /// into fresh working and original arcs.
        /// </summary>
        public void MakeArc()
        {
            this.Target.Kind = PolySegmentKind.Arc;
            InitAsArc();
        }
        public void MakeLine()
        {
            this.Target.Kind = PolySegmentKind.Line;
            this.arc = null;
            this.oldArc = null;
        }

        /// <summary>
        /// The new start angle is measured from oldArc, not from the working arc, so repeated calls
        /// with different coefficients don't add up. For example, with an old counterclockwise
        /// start of 0, a full angle of 90 and a coefficient of 0.25, the factor is 0.75 and the new
        /// start is 67.5. The segment's own point follows the arc's start.
        /// </summary>
        public void ChangeArcAngleFromStart(double koefficient)
        {
            double arcKoefficient = this.oldArc.IsClockwiseAngle ? koefficient - 1 : 1 - koefficient;
            double newAngle = this.oldArc.StartAngle + arcKoefficient * ArcGeometryHelper.GetFullArcAngle(this.oldArc);
            this.arc.StartAngle = newAngle;
            Point arcPoint = this.arc.GetPointByAngle(newAngle);
            this.arc.ExtremePoint1 = arcPoint; 
            SegmentPoint = this.arc.ExtremePoint1;
        }
        /// <summary>
        /// This mirrors ChangeArcAngleFromStart for the end angle, with the factor's sign reversed.
        /// It leaves SegmentPoint unchanged.
        /// </summary>
        public void ChangeArcAngleFromEnd(double koefficient)
        {
            double arcKoefficient = this.oldArc.IsClockwiseAngle ? 1 - koefficient : koefficient - 1;
            double newAngle = this.oldArc.EndAngle + arcKoefficient * ArcGeometryHelper.GetFullArcAngle(this.oldArc);
            this.arc.EndAngle = newAngle;
            Point arcPoint = this.arc.GetPointByAngle(newAngle);
            this.arc.ExtremePoint2 = arcPoint;
        }

        public void EditArcSegmentByStartPoint(Point point, SegmentState originalState = null)
        {
            EditArcByExtremePoint(point, originalState, moveStartPointStrategy);
        }

        public void EditArcSegmentByEndPoint(Point point, SegmentState originalState = null)
        {
            EditArcByExtremePoint(point, originalState, moveEndPointStrategy);
        }

        /// <summary>
        /// An arc with zero radius is first reloaded from the given state, so the strategy always
        /// works on a real arc.
        /// </summary>
        private void EditArcByExtremePoint(Point point, SegmentState originalState, ExtremePointEditStrategy extremePointEditStrategy)
        {
            RestoreArcIfEmpty(originalState);
            extremePointEditStrategy.EditPoint(this.arc, point);
        }

        public void EditArcSegmentByMiddlePoint(Point point)
        {
            middlePointCreationStrategy.EditPoint(this.arc, point);
        }

        /// <summary>
        /// If the two legs differ in length by more than 1e-08, the corner is moved using the
        /// longer leg's end point, and the legs are then recomputed. The radius is the leg length
        /// times the tangent of half the angle between the legs. Perpendicular legs of 10 give half
        /// of 90, which is 45, so tan is 1 and the radius is 10. The helper can change the radius
        /// by ref before it is stored.
        /// </summary>
        public void EditAsCornerArc(Point startPoint, Point cornerPoint, Point lastPoint)
        {
            Vector startCorner = startPoint - cornerPoint;
            Vector lastCorner = lastPoint - cornerPoint;
            if (Math.Abs(startCorner.Length - lastCorner.Length) > 1e-08)
            {
                cornerPoint = startCorner.Length > lastCorner.Length ?
                    startPoint.TuneCornerPoint(lastPoint, startCorner) :
                    lastPoint.TuneCornerPoint(startPoint, lastCorner);
            }
            startCorner = startPoint - cornerPoint;
            lastCorner = lastPoint - cornerPoint;
            double angleBetween = Math.Abs(Vector.AngleBetween(startCorner, lastCorner))/2;
            double radius = (cornerPoint - startPoint).Length * Math.Tan(angleBetween.ToRadians());
            ArcGeometryHelper.EditAsCornerArc(this.arc, startPoint, cornerPoint, lastPoint, ref radius);
            this.arc.Radius = radius;
        }

        /// <summary>
        /// When HasDistance reports that the point is at the arc's start, the arc collapses onto
        /// its start: the end and middle points move there and the angles are recomputed. Otherwise
        /// the rotation strategy moves the end.
        /// </summary>
        public void RotateEndPointTo(Point point)
        {
            if (!point.HasDistance(ArcStartPoint))
            {
                this.arc.EndAngle = this.arc.StartAngle;
                this.arc.ExtremePoint2 = this.arc.ExtremePoint1;
                this.arc.MiddlePoint = this.arc.ExtremePoint2;
                this.arc.DetermineAnglesByArcPoints();
                return;
            }
            rotateEndPointStrategy.EditPoint(this.arc, point);
        }
        
        /// <summary>
        /// This is the start-side mirror of RotateEndPointTo. The collapse case also moves the
        /// segment's own point onto the arc's start.
        /// </summary>
        public void RotateStartPointTo(Point point)
        {
            if (!point.HasDistance(ArcEndPoint))
            {
                this.arc.StartAngle = this.arc.EndAngle;
                this.arc.ExtremePoint1 = this.arc.ExtremePoint2;
                SegmentPoint = this.arc.ExtremePoint1;
                this.arc.MiddlePoint = this.arc.ExtremePoint1;
                this.arc.DetermineAnglesByArcPoints();
                return;
            }
            rotateStartPointStrategy.EditPoint(this.arc, point);
        }

        public void UpdateTargetArc()
        {
            this.Target.UpdateByArcFigure(this.arc);
        }

        /// <summary>
        /// Points closer than 0.01, meaning a squared length under 1e-4, collapse the arc to a
        /// zero-radius point at the edge start. A zero-radius arc is first reloaded from the
        /// construction-time snapshot, so originalState must be non-null in that case. The arc is
        /// shifted only when its full angle, in radians, is not zero.
        /// </summary>
        public void EditArcByExtremePoints(Point edgeStartPoint, Point edgeEndPoint, SegmentState originalState)
        {
            Vector vector = edgeEndPoint - edgeStartPoint;
            if (Math.Abs(vector.LengthSquared) < 1e-4)
            {
                this.arc.ExtremePoint1 = edgeStartPoint;
                this.arc.ExtremePoint2 = this.arc.ExtremePoint1;
                this.arc.CenterPoint = this.arc.ExtremePoint1;
                this.arc.MiddlePoint = this.arc.ExtremePoint1;
                this.arc.Radius = 0;
                return;
            }
            
            if (Math.Abs(this.arc.Radius) <= 1e-08)
            {
                DrawingPolySegment clonedSegment = originalState.CloneOldSegment();
                this.arc.CopyFrom(clonedSegment.ToArcFigure());
            }
            
            var arcRotationAngle = this.arc.GetFullArcAngle().ToRadians();
            if (arcRotationAngle != 0)
			{
				this.arc.ShiftArcByExtremePoints(edgeStartPoint, edgeEndPoint, arcRotationAngle);
			}
		}

		/// <summary>
		/// This does nothing while the radius is non-zero or when there is no state. Otherwise it
		/// tries the last saved geometry and falls back to the original snapshot if that also has
		/// zero radius.
		/// </summary>
		private void RestoreArcIfEmpty(SegmentState originalState)
        {
            if (Math.Abs(this.arc.Radius) > 1e-08 || originalState == null)
            {
                return;
            }
            DrawingPolySegment clonedSegment = originalState.CloneSavedSegment();
            this.arc.CopyFrom(clonedSegment.ToArcFigure());
            if (Math.Abs(this.arc.Radius) > 1e-08)
            {
                return;
            }
            clonedSegment = originalState.CloneOldSegment();
            this.arc.CopyFrom(clonedSegment.ToArcFigure());
        }
    }
}
