/*
 * Carries one projected shape with the side it was projected from, its drawing data, bounds and
 * drawing lines; Dispose releases the shape and nothing else.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using OccProxy;
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    public class FullProjectionContext
    {
        public OCCShape Shape { get; set; }

        public BoardAssemblyProjectionSide ProjectSide { get; set; }

        public ProjectionDrawingData ProjectData { get; set; }

        public Rect Bound { get; set; }

        public IEnumerable<DrawingLine> DrawingLines { get; set; }


        public void Dispose()
        {
            // Shape must be assigned before this runs, because it is disposed without a null
            // check.
            Shape.Dispose();
        }
    }
}
