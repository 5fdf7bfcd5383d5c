namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Families of reference border shapes: the GOST variants, the triangles (plain and GOST) and the
    /// shapes drawn as wide as they are high.
    /// </summary>
    public static class ReferenceBorderStyleExtensions
    {
        public static bool IsGost(this ReferenceBorderStyle style)
        {
            return style == ReferenceBorderStyle.CircleGost || style == ReferenceBorderStyle.TriangleGost;
        }

        public static bool IsTriangle(this ReferenceBorderStyle style)
        {
            return style == ReferenceBorderStyle.Triangle || style == ReferenceBorderStyle.TriangleGost;
        }

        /// <summary>
        /// Square, circle, triangle and hexagon borders (GOST ones too); box, oblong, underline and flag
        /// borders take their own width and height.
        /// </summary>
        public static bool IsEquilateral(this ReferenceBorderStyle style)
        {
            switch (style)
            {
                case ReferenceBorderStyle.Square:
                case ReferenceBorderStyle.Circle:
                case ReferenceBorderStyle.Triangle:
                case ReferenceBorderStyle.CircleGost:
                case ReferenceBorderStyle.TriangleGost:
                case ReferenceBorderStyle.Hexagon:
                    return true;
                default:
                    return false;
            }
        }
    }
}
