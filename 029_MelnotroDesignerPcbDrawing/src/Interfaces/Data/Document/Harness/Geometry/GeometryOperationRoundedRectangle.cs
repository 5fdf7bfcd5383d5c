/*
 * Draws Rect with corner size Radius through the wrapper, using Pen for the outline and Fill for
 * the inside. Its bounds are exactly Rect, not enlarged by the pen thickness.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry
{
    public class GeometryOperationRoundedRectangle : GeometryOperation
    {

        #region Methods

        public override void ApplyToWrapper(DrawingContextWrapper wrapper)
        {
            wrapper.DrawRoundedRectangle(this.Rect, this.Radius, this.Pen, this.Fill);
        }

        protected override Rect CalcBounds()
        {
            return this.Rect;
        }

        #endregion Methods

        #region Properties

        public Rect Rect { get; set; }

        public Size Radius { get; set; }

        #endregion Properties

        public GeometryOperationRoundedRectangle() : base(GeometryOperationType.RoundedRectangle)
        {
        }
    }
}
