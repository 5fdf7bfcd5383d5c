/*
 * Flags cutouts whose designator starts with "Route Tool Path_", compared case-sensitively under
 * the current culture.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class BoardCutoutExtensions
    {
        public static bool IsRouteToolPathCutout(this BoardCutout boardCutout)
        {
            return boardCutout.Designator.StartsWith("Route Tool Path_");
        }
    }
}
