using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Route tool paths come from ECAD as cutouts named "Route Tool Path_..." (BoardCutoutExtensions.IsRouteToolPathCutout).
    /// They are not built as board features: each MCAD add-in keeps them on its project
    /// assembly and adds them back to the cutouts it exports.
    /// </summary>
    public static class RouteToolPathUtils
    {
        /// <summary>The design's route tool path cutouts.</summary>
        public static IEnumerable<BoardCutout> GetRouteToolPathCutouts(IDesignData boardData)
        {
            return (boardData?.Cutouts ?? Enumerable.Empty<BoardCutout>())
                .Where(c => c.Designator != null && c.IsRouteToolPathCutout())
                .ToList();
        }

        /// <summary>The design's cutouts that are built as features: all but the route tool paths.</summary>
        public static IEnumerable<BoardCutout> GetAllCutouts(IDesignData boardData)
        {
            return (boardData?.Cutouts ?? Enumerable.Empty<BoardCutout>())
                .Where(c => c.Designator == null || !c.IsRouteToolPathCutout())
                .ToList();
        }

        /// <summary>Writes to the log how many route tool paths the design brings (kept on the assembly, not built).</summary>
        public static void DisplayRouteToolPathInfo(IErrorHandlingService errorHandlingService, IDesignData boardData)
        {
            var count = GetRouteToolPathCutouts(boardData).Count();
            if (count > 0)
            {
                errorHandlingService?.Logger?.Info($"{count} route tool path(s) kept with the project; they are not built as board cutouts.");
            }
        }
    }
}
