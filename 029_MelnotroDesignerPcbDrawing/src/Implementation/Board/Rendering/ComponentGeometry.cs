using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    /// <summary>
    /// Complete assembly drawing component information ready to be drawn
    /// </summary>
    internal class ComponentGeometry
    {
        /// <summary>
        /// Geometry and background geometry are stored as the given sequences; a lazily evaluated
        /// sequence is enumerated again on each read.
        /// </summary>
        public ComponentGeometry(DrawingComponent component, GeometryKey snapGroupKey, IEnumerable<ComponentRenderedGeometry> geometry, IEnumerable<ComponentRenderedGeometry> backgroundGeometry)
        {
            Component = component;
            SnapGroupKey = snapGroupKey;
            Geometry = geometry;
            BackgroundGeometry = backgroundGeometry;
        }

        public DrawingComponent Component { get; }
        
        /// <summary>
        /// Components whose keys compare equal share one snap group; see GeometryKey for when two
        /// keys are equal.
        /// </summary>
        public GeometryKey SnapGroupKey { get; }
        public IEnumerable<ComponentRenderedGeometry> Geometry { get; }

        /// <summary>
        /// The background geometry of the drawing component: this is the area obscured by the 
        /// drawing component from its neighbors.
        /// </summary>
        public IEnumerable<ComponentRenderedGeometry> BackgroundGeometry { get; }
    }
}
