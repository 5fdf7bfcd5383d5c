/*
 * Give IAxis typed access to its parent chart and plot; the getters cast with as, so an object of
 * another type comes back as null.
 */
using DXP;

namespace SCH
{
    public static class IAxisHelper
    {
        public static IChart GetProperty_ParentChartInterface(this IAxis axisIntf)
        {
            return axisIntf.Internal_GetProperty_ParentChartInterface() as IChart;
        }

        public static IPlot GetProperty_ParentPlot(this IAxis axisIntf)
        {
            return axisIntf.Internal_GetProperty_ParentPlot() as IPlot;
        }

        public static void SetProperty_ParentPlot(this IAxis axisIntf, IPlot argValue)
        {
            // Holding the value as object binds the call to the interface's own member, not back
            // to this extension.
            object argValueIntf = argValue;
            axisIntf.SetProperty_ParentPlot(argValueIntf);
        }

    }
}
