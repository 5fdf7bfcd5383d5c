namespace ClipperLib
{
    /// <summary>
    /// The operations follow Clipper: intersection, union, difference and exclusive or.
    /// </summary>
    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };
    public enum PolyType { ptSubject, ptClip };
    //By far the most widely used filling rules for polygons are EvenOdd
    //and NonZero, sometimes called Alternate and Winding respectively.
    //http://glprogramming.com/red/chapter11.html
    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

    /// <summary>
    /// Join styles apply when offsetting.
    /// </summary>
    public enum JoinType { jtSquare, jtRound, jtMiter };
    /// <summary>
    /// Closed types treat the path as a loop; the open types choose the end cap.
    /// </summary>
    public enum EndType { etClosedPolygon, etClosedLine, etOpenButt, etOpenSquare, etOpenRound };

    /// <summary>
    /// These two enums are internal to the library.
    /// </summary>
    enum Direction { dRightToLeft, dLeftToRight };
    enum EdgeSide { esLeft, esRight };

}
