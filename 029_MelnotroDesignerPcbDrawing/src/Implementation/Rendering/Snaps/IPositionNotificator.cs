/*
 * Holds a position and an optional tag; SetPosition takes both, and tag defaults to null. The
 * event hands out the concrete PositionNotificator as sender, together with the vector and the
 * tag.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public interface IPositionNotificator
    {
        event Action<PositionNotificator, System.Windows.Vector, object> EventPositionChanged;

        void SetPosition(System.Windows.Vector position, object tag = null);

        System.Windows.Vector Position { get; }

        object Tag { get; }
    }
}
