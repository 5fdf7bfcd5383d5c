using System;
using Melnotro.Designer.Mechatronic.Contracts;

namespace ClipperLib
{
    using cInt = Int64;

    /// <summary>
    /// Boolean operations available for combining polygons; SplitOutline uses the difference and
    /// intersection operations.
    /// </summary>
    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };
    public enum PolyType { ptSubject, ptClip };
    //By far the most widely used winding rules for polygon filling are
    //EvenOdd & NonZero (GDI, GDI+, XLib, OpenGL, Cairo, AGG, Quartz, SVG, Gr32)
    //Others rules include Positive, Negative and ABS_GTR_EQ_TWO (only in OpenGL)
    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

    public enum JoinType { jtSquare, jtRound, jtMiter };
    public enum EndType { etClosedPolygon, etClosedLine, etOpenButt, etOpenSquare, etOpenRound };

    /// <summary>
    /// Internal orientation tags used within the polygon clipping code.
    /// </summary>
    enum EdgeSide { esLeft, esRight };
    enum Direction { dRightToLeft, dLeftToRight };
}
