/*
 * Holds the start point and outline width shared by simple shapes. The width is fixed at
 * construction, while the base point can change only through SetBasePoint, which
 * SimpleNotClosedShape uses when reversing. Parse turns an editor arc into a Circle when
 * Circle.TryParse accepts it, and otherwise into an Arc. Equality and hashing here use only the
 * base point and width.
 */
using System;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
    /// <summary>
    /// Simple board shape.
    /// </summary>
    public abstract class SimpleShape : Shape, ISimpleShape
    {
        private readonly InternalMeasure outlineWidth;
        ///<summary>
        ///Ctor.
        ///</summary>
        ///<param name="startPoint">Shape start point.</param>
        ///<param name="outlineWidth">Shape outline width.</param>
        protected SimpleShape(BoardPoint startPoint, InternalMeasure outlineWidth)
        {
            this.basePoint = startPoint;            
            this.outlineWidth = outlineWidth;
        }

        /// <summary>
        /// Gets outline width of shape.
        /// </summary>
        public override InternalMeasure OutlineWidth 
        { 
            get { return this.outlineWidth; } 
        }


        private BoardPoint basePoint;
        /// <summary>
        /// Gets start point of shape.
        /// </summary>
        public override BoardPoint BasePoint 
        {
            get 
            {
                return this.basePoint; 
            } 
        }


        /// <summary>
        /// This is the only way to move the base point after construction; the outline width cannot
        /// change.
        /// </summary>
        protected void SetBasePoint(BoardPoint point)
        {
            this.basePoint = point;
        }

        /// <summary>
        /// Parses IPCB_Arc as shape.
        /// </summary>
        /// <param name="ipcbArc">Arc primitive.</param>
        public static SimpleShape Parse(PCB.IPCB_Arc ipcbArc)
        {
            SimpleShape result = null;
            var arc = Arc.Parse(ipcbArc);
            Circle circle;
            // The decision is made on the already parsed arc. When TryParse fails, that Arc is
            // returned unchanged.
            if (Circle.TryParse(arc, out circle))
            {
                result = circle;
            }
            else
            {
                result = arc;
            }
            return result;
        }

        public override bool Equals(object obj)
        {
            var o = obj as SimpleShape;

            if (o == null)
                return false;

            // Only the base point and outline width are compared; the runtime type is not checked
            // here.
            return basePoint.Equals(o.basePoint) && outlineWidth.Equals(o.outlineWidth);
        }

        public override int GetHashCode()
        {
            // The hash uses only the outline width, which equal objects always share, so it stays
            // consistent with Equals.
            return outlineWidth.GetHashCode();
        }

        public override string ToString()
        {
            // Doubled braces escape literal braces, giving JSON-like text without the end point
            // that subclasses add.
            return string.Format("{{\"basePoint\": {0}, \"outlineWidth\": {1}}}",
                                 basePoint, outlineWidth);
        }
    }
}
