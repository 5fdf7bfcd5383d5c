/*
 * Holds the latest snap position and its tag, and raises EventPositionChanged only when the
 * position actually changes.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

public class PositionNotificator : IPositionNotificator
{
    public event Action<PositionNotificator, Vector, object> EventPositionChanged;

    public Vector Position { get; private set; }
    public object Tag { get; private set; }

    public void SetPosition(Vector position, object tag)
    {
        // An equal position returns early, so the previous Tag is kept even when a different tag
        // is passed.
        if (Position == position)
        {
            return;
        }

        Tag = tag;
        Position = position;

        EventPositionChanged?.Invoke(this, position, tag);
    }
}
