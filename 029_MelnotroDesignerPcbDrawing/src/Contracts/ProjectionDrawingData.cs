/*
 * Carries a projection's bounding rectangle, its drawing lines and a geometry cache for those
 * lines.
 */
using System;
using System.Collections.Generic;

using System.Windows;

using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;
using Melnotro.Designer.PcbDrawing.Implementation.Model;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class ProjectionDrawingData: ICloneable<ProjectionDrawingData>
    {
        public Rect Bound { get; set; }
        public IEnumerable<DrawingLine> DrawingLines { get; set; }
        public DirectXGeometryData DrawingLinesCache { get; set; }
        /// <summary>
        /// Copies Bound and clones each line into a new list; DrawingLinesCache stays null in the
        /// copy. DrawingLines must be non-null.
        /// </summary>
        public ProjectionDrawingData Clone()
        {
            ProjectionDrawingData result = new();
            result.Bound = Bound;
            List<DrawingLine> list = new List<DrawingLine>();
            foreach (var l in DrawingLines)
            {
                list.Add(l.Clone());
            }
            result.DrawingLines = list;
            return result;
        }
    }
}
