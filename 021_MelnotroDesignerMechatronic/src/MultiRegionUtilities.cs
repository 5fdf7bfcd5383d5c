/*
 * A design counts as multi-region when it has a split-line list, which may be empty, and at least
 * one region.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    public static class MultiRegionUtilities
    {
        public static bool IsMultiRegion(this IDesignData designData)
        {
            return designData.BoardSplitLines != null
                && designData.BoardRegions != null && designData.BoardRegions.Count > 0;
        }
    }
}
