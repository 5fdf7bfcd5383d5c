/*
 * Places a snap group at given bounds, so that the quad tree can index it by rectangle.
 */
using QuadTreeLib;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingSnapGroupInstance : IHasBounds
    {
        public string Id { get; set; }
        public Rect Bounds { get; set; }
        public DrawingSnapGroup Group { get; set; }
    }
}
