using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// One editing handle of a drawing item: its index within the item's control points, where it
    /// is, and whether it is the one being dragged.
    /// </summary>
    public struct ControlPointData
    {
        public int Index { get; set; }
        public Point Location { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// A handle the item keeps but does not offer for dragging (the selection shows no marker for it).
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// How the selection draws the handle (filled by default; region edge handles are blank).
        /// </summary>
        public ControlPointRenderStyle RenderStyle { get; set; }

        public ControlPointData Clone()
        {
            return this;
        }
    }
}
