/*
 * Enums used by the polygon clipping code: the boolean operation, which operand a polygon is, the
 * fill rule, and the join and end styles used when offsetting paths.
 */
namespace ClipperLib
{
    public enum ClipType 
    { 
        ctIntersection, 
        ctUnion, 
        ctDifference, 
        ctXor 
    };

    public enum PolyType 
    { 
        ptSubject, 
        ptClip 
    };

    public enum PolyFillType 
    { 
        pftEvenOdd, 
        pftNonZero, 
        pftPositive,
        pftNegative 
    }

    public enum JoinType 
    { 
        jtSquare, 
        jtRound, 
        jtMiter 
    }

    public enum EndType 
    {
        etClosedPolygon, 
        etClosedLine, 
        etOpenButt, 
        etOpenSquare,
        etOpenRound
    }

    /// <summary>
    /// EdgeSide and Direction have no access modifier, so they are internal to the assembly, unlike
    /// the public enums above.
    /// </summary>
    enum EdgeSide 
    { 
        esLeft, 
        esRight 
    }

    enum Direction 
    { 
        dRightToLeft, 
        dLeftToRight 
    };
}
