/*
 * Reports whether a designator location is CenterFit, Left or Right; every other location returns
 * false.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public static class DesignatorLocationUtils
    {
        public static bool IsConstFont(DesignatorLocation location)
        {
            return location == DesignatorLocation.CenterFit ||
                   location == DesignatorLocation.Left ||
                   location == DesignatorLocation.Right;
        }
    }
}
