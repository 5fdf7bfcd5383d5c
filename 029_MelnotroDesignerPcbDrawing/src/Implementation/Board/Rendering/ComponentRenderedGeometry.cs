using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    /// <summary>
    /// The geometry output form of the drawing engine for a single assembly component.
    /// </summary>
    internal class ComponentRenderedGeometry
    {
        /// <summary>
        /// The final side the geometry is drawn on.
        /// </summary>
        public BoardSide BoardSide { get; set; }

        /// <summary>
        /// Assembly component body type this geometry represents.
        /// </summary>
        public DrawingComponentBodyType BodyType { get; set; }
        /// <summary>
        /// The outline or filled shape itself; BoardSide, BodyType and the styles only describe how
        /// it is drawn.
        /// </summary>
        public StreamGeometryWrapper Geometry { get; set; }
        /// <summary>
        /// Marks geometry drawn as part of a section view rather than a plain assembly view.
        /// </summary>
        public bool IsSection { get; set; }

        /// <summary>
        /// Determines whether the geometry is drawn as a band or a solid filled polygon
        /// </summary>
        public LineStyle LineStyle { get; set; }
        /// <summary>
        /// Fill applied inside the geometry; pairs with LineStyle above to give the band or solid
        /// look.
        /// </summary>
        public FillStyle FillStyle { get; set; }
    }
}
