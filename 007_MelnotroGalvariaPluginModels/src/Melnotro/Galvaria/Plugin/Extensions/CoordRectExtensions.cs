/*
 * Extension helpers that keep the redundant fields of a PCB.CoordRect consistent with each other.
 * Init writes one set of bounds into every view of the rectangle, while Union and IsSinglePoint
 * read only Lx, Ly, Hx and Hy.
 */
using System;

namespace Melnotro.Galvaria.Plugin.Extensions;

public static class CoordRectExtensions
{
    public static void Init(this PCB.CoordRect source, int lx, int ly, int hx, int hy)
    {
        source.Lx = lx;
        source.Ly = ly;
        source.Hx = hx;
        source.Hy = hy;

        source.X1 = lx;
        source.Y1 = ly;
        source.X2 = hx;
        source.Y2 = hy;

        // Top takes the high y and Bottom the low y, so y grows upward.
        source.Top = hy;
        source.Bottom = ly;
        source.Left = lx;
        source.Right = hx;

        source.Location1 = new PCB.SCoordPoint
            { X = lx, Y = ly };
        source.Location2 = new PCB.SCoordPoint
            { X = hx, Y = hy };

        source.BottomLeft = source.Location1;
        source.TopRight = source.Location2;
    }

    /// <summary>
    /// Returns the bounding box of both inputs, copied from source and then re-initialised; for
    /// example (0,0)-(10,5) with (5,-2)-(8,20) gives (0,-2)-(10,20).
    /// </summary>
    public static PCB.CoordRect Union(this PCB.CoordRect source, PCB.CoordRect op)
    {
        var lx = Math.Min(source.Lx, op.Lx);
        var ly = Math.Min(source.Ly, op.Ly);
        var hx = Math.Max(source.Hx, op.Hx);
        var hy = Math.Max(source.Hy, op.Hy);
        PCB.CoordRect result = new(source);
        result.Init(lx, ly, hx, hy);
        return result;
    }

    public static bool IsSinglePoint(this PCB.CoordRect source)
    {
        return source.Lx == source.Hx && source.Ly == source.Hy;
    }
}
