using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// BoardPoint.Buried, which SwComponents calls on 021's BoardPoint (no part held it): the point at the given depth
    /// (board units) below the board surface the component sits on, kept as its Z.
    /// </summary>
    internal static class BoardPointExtensions
    {
        public static BoardPoint Buried(this BoardPoint point, int depth)
        {
            return new BoardPoint(point.X, point.Y, depth);
        }
    }
}
