/*
 * Gives a scroll arrow its owning legend, narrowed to IWaveLegend or null. It also gives its
 * direction, cast from int to TScrollArrowDirection without a range check.
 */
namespace SCH
{
    public static class IScrollArrowHelper
    {
        public static IWaveLegend GetProperty_ParentLegend(this IScrollArrow scrollarrowIntf)
        {
            object dispatchResult = scrollarrowIntf.Internal_GetProperty_ParentLegend();
            return dispatchResult as SCH.IWaveLegend;
        }

        public static SCH.TScrollArrowDirection GetProperty_Direction(this IScrollArrow scrollarrowIntf)
        {
            int dispatchResult = scrollarrowIntf.Internal_GetProperty_Direction();
            return (TScrollArrowDirection)dispatchResult;
        }
    }
}
