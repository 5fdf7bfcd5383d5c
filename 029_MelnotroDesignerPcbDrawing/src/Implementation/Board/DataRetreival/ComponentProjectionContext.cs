/*
 * Holds the board, full and component shapes for one component's projection, together with the
 * projection result, its drawing lines and its bounding rectangle.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using OccProxy;
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    public class ComponentProjectionContext
    {
        public OCCShape BoardShape { get; set; }

        public OCCShape FullShape { get; set; }

        public OCCShape ComponentShape { get; set; }

        public ComponentProjection Projection { get; set; }

        public List<DrawingLine> DrawingLines { get; set; }

        public Rect Bound { get; set; }
        

        /// <summary>
        /// Each shape is disposed through a null-conditional call, so any shape left unassigned is
        /// skipped.
        /// </summary>
        public void Dispose()
        {
            BoardShape?.Dispose();
            FullShape?.Dispose();
            ComponentShape?.Dispose();
        }
    }
}
