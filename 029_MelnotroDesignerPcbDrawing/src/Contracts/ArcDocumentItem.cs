/*
 * Holds the data of a drawn arc as properties whose setters all pass through the base class Set
 * helper: its two end points, a middle point, the center, radius, start and end angles, direction
 * and line style. CopyTo writes the fields directly, and Clone uses it to build a copy attached to
 * another document. SuspendPropertyNotifications returns an object that calls BeginUpdate when it
 * is created. When that object is disposed, it ends the update and sends one change notice, so a
 * caller can wrap a batch of property writes in a using block.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The arc primitive which is placed on components and documents
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("ARC R:{radius} ({extremePoint1}-({middlePoint})-{extremePoint2}) C:{centerPoint}")]
    public class ArcDocumentItem : DrawingDocumentItem, IArcFigure
    {
        /// <inheritdoc />
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Arc;

        /// <summary>
        /// The geometry is stored as separate values, and nothing in this class recomputes one from
        /// another. A caller that changes the points, center, radius or angles must keep them
        /// consistent itself.
        /// </summary>
        private Point extremePoint1;
        private Point extremePoint2;
        private Point middlePoint;
        private Point centerPoint;
        private double radius;
        private bool isClockwiseAngle;
        private double startAngle;
        private double endAngle;
        private LineStyle lineStyle;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="document"></param>
        public ArcDocumentItem(DrawingDocument document) : base(document) { }

        public ArcDocumentItem(int id) : base(id) { }

        /// <summary>
        /// The extreme point
        /// </summary>
        public Point ExtremePoint1
        {
            get => this.extremePoint1;
            set => this.Set(ref this.extremePoint1, value);
        }

        /// <summary>
        /// The extreme point
        /// </summary>
        public Point ExtremePoint2
        {
            get => this.extremePoint2;
            set => this.Set(ref this.extremePoint2, value);
        }

        /// <summary>
        /// The middle point
        /// </summary>
        public Point MiddlePoint
        {
            get => this.middlePoint;
            set => this.Set(ref this.middlePoint, value);
        }

        /// <summary>
        /// The center point
        /// </summary>
        public Point CenterPoint
        {
            get => this.centerPoint;
            set => this.Set(ref this.centerPoint, value);
        }

        /// <summary>
        /// The line style
        /// </summary>
        public LineStyle LineStyle
        {
            get => this.lineStyle;
            set => this.Set(ref this.lineStyle, value);
        }
        
        /// <summary>
        /// Arc radius
        /// </summary>
        public double Radius
        {
            get => this.radius;
            set => this.Set(ref this.radius, value);
        }


        /// <summary>
        /// Starting angle of the arc
        /// </summary>
        public double StartAngle
        {
            get => this.startAngle;
            set => this.Set(ref this.startAngle, value);
        }

        /// <summary>
        /// Ending angle of the arc
        /// </summary>
        public double EndAngle
        {
            get => this.endAngle;
            set => this.Set(ref this.endAngle, value);
        }

        /// <summary>
        /// Arc direction
        /// </summary>
        public bool IsClockwiseAngle
        {
            get => this.isClockwiseAngle;
            set => this.Set(ref this.isClockwiseAngle, value);
        }

        /// <summary>
        /// Suspend notifications about properties updates
        /// </summary>
        /// <returns><see cref="IDisposable"/> object to resume this suspension</returns>
        public IDisposable SuspendPropertyNotifications()
        {
            // Typical use is using (arc.SuspendPropertyNotifications()) { arc.Radius = 2;
            // arc.CenterPoint = p; }, so the update is ended when the block exits, even if an
            // exception is thrown inside it.
            return new PropertyNotificationSuspender(this);
        }
        
        /// <summary>
        /// Copies the current instance to the given one
        /// </summary>
        /// <param name="target">The target object</param>
        public void CopyTo(ArcDocumentItem target)
        {
            // Assigns the target's fields rather than its properties, so none of the target's
            // setters run during the copy.
            target.extremePoint1 = this.extremePoint1;
            target.extremePoint2 = this.extremePoint2;
            target.middlePoint = this.middlePoint;
            target.centerPoint = this.centerPoint;
            target.radius = this.radius;
            target.startAngle = this.startAngle;
            target.endAngle = this.endAngle;
            target.isClockwiseAngle = this.isClockwiseAngle;
            // The line style value is assigned as is; unlike the circle's Clone, no
            // LineStyle.Clone call is made here.
            target.lineStyle = this.lineStyle;
        }

        /// <summary>
        /// The copy is created through the document constructor, so it belongs to the given
        /// document; the target argument does not change what is copied.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var other = new ArcDocumentItem(document);
            CopyTo(other);
            return other;
        }

        public override string ToString()
        {
            // F4 applies to the radius, both angles and each point coordinate, so a radius of 2.5
            // prints as R2.5000; the DebuggerDisplay attribute shows the raw fields instead.
            return $"ARC R{this.Radius:F4} ∠({this.StartAngle:F4}->{this.EndAngle:F4})|({this.ExtremePoint1:F4}-[{this.MiddlePoint:F4}]-{this.ExtremePoint2:F4}) C{this.CenterPoint:F4}";
        }

        public override bool CanRotate()
        {
            return true;
        }


        private class PropertyNotificationSuspender : IDisposable
        {
            private readonly ArcDocumentItem arc;

            internal PropertyNotificationSuspender(ArcDocumentItem arc)
            {
                this.arc = arc;
                // BeginUpdate runs as soon as the suspender is created, so the suspension is in
                // effect from the SuspendPropertyNotifications call onward.
                this.arc.BeginUpdate();
            }

            public void Dispose()
            {
                if (this.arc == null)
                    return;
                // Ends the update and then passes an empty property name, which by the
                // INotifyPropertyChanged convention tells listeners that all properties may have
                // changed.
                this.arc.EndUpdate(false);
                this.arc.OnPropertyChanged(string.Empty);
            }
        }
    }
}
