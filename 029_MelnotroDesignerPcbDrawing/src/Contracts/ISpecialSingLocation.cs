/*
 * Location made of a free point or a target anchor plus a frame shift, with notification when the
 * anchor changes.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ISpecialSingLocation
    {
        Point FreePoint { get; set; }

        SnapAnchor TargetAnchor { get; set; }

        Vector FrameShift { get; set; }

        DrawingDocument Document { get; }

        void NotifyTargetAnchorUpdated();
    }
}
