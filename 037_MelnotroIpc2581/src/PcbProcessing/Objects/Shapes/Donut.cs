/*
 * Describes a ring shape by outer and inner diameter around a center point, kept apart from the
 * base point that SimpleShape holds. The width handed to SimpleShape is the ring thickness, the
 * bounding box is the square around the outer circle, and equality and hashing take in the base
 * shape, both diameters and the center.
 */
using System;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
    public class Donut : SimpleShape, ICircleBasedShape
    {
        private readonly BoardPoint centerPoint;
        private readonly InternalMeasure outerDiameter;
        private readonly InternalMeasure innerDiameter;

        /// <summary>
        /// An outer diameter of 10 and an inner diameter of 6 give a base width of (10 - 6) / 2 =
        /// 2.
        /// </summary>
        public Donut(
            BoardPoint basePoint,
            BoardPoint centerPoint,
            InternalMeasure outerDiameter,
            InternalMeasure innerDiameter)
            : base(basePoint, (outerDiameter - innerDiameter) / 2d)
        {
            this.outerDiameter = outerDiameter;
            this.innerDiameter = innerDiameter;
            this.centerPoint = centerPoint;
        }

        public InternalMeasure OuterDiameter { get { return outerDiameter; } }

        public InternalMeasure InnerDiameter { get { return innerDiameter; } }

        public InternalMeasure Radius { get { return outerDiameter / 2d; } }

        public BoardPoint CenterPoint { get { return centerPoint; } }

        public override Rectangle BoundingBox
        {
            get
            {
                // The box is the square of the outer radius around the center, so center (5, 5)
                // with outer diameter 6 spans (2, 2) to (8, 8).
                return new Rectangle(
                    centerPoint.X - Radius, 
                    centerPoint.Y - Radius,
                    centerPoint.X + Radius,
                    centerPoint.Y + Radius,
                    new InternalMeasure(0));
            }
        }

        public string Name
        {
            get
            {
                // Built from the raw internal values of the two diameters only, so donuts of the
                // same size share a name wherever they sit.
                return string.Format("DONUT_{0}X{1}",
                    outerDiameter.MelnotroInternalValue,
                    innerDiameter.MelnotroInternalValue);
            }
        }

        /// <summary>
        /// The outer diameter is twice the arc radius and the inner one subtracts twice the outline
        /// width, so radius 5 and width 1 give 10 and 8.
        /// </summary>
        private static Donut Parse(Arc boardArc)
        {
            return new Donut(
                boardArc.BasePoint,
                boardArc.CenterPoint,
                boardArc.Radius * 2d,
                boardArc.Radius * 2d - boardArc.OutlineWidth * 2d);
        }

        public override bool Equals(object obj)
        {
            Donut donut = obj as Donut;
            if (donut == null)
            {
                return false;
            }

            return
                base.Equals(donut) &&
                this.outerDiameter == donut.outerDiameter &&
                this.innerDiameter == donut.innerDiameter &&
                this.centerPoint.Equals(donut.centerPoint);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ ((this.centerPoint.GetHashCode() << this.outerDiameter.GetHashCode()) << (this.innerDiameter.GetHashCode() % 10));
        }

        public override string ToString()
        {
            return string.Format(
                "{{\"basePoint\": {0}, \"centerPoint\": {1}, \"outerDiameter\": {2}, \"innerDiameter\" {3}}}",
                 BasePoint, centerPoint, outerDiameter, innerDiameter);
        }
    }
}
