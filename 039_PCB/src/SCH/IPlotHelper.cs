/*
 * Wraps IPlot so its parent chart, grid lines, axes, legend, title and waves come back as typed
 * interfaces, each narrowed with as to the type or null. Plot methods that take a wave or axis
 * widen it to object before the call. GetFullWaveList returns the IPlottedWaveList type that
 * IWaveLegend.GetVisibleWavesCount and IPlottedWaveListHelper read.
 */
namespace SCH
{
    public static class IPlotHelper
    {
        public static IChart GetProperty_ParentChart(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_ParentChart();
            return dispatchResult as SCH.IChart;
        }

        /// <summary>
        /// The setter widens the chart to object. A null chart is forwarded as null.
        /// </summary>
        public static void SetProperty_ParentChart(this IPlot plotIntf, SCH.IChart argValue)
        {
            object argValue_COM = (object)argValue;
            plotIntf.SetProperty_ParentChart(argValue_COM);
        }

        public static IGridArea GetProperty_GridArea(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_GridArea();
            return dispatchResult as SCH.IGridArea;
        }

        /// <summary>
        /// The major and minor grid lines for X and Y each have their own getter and Internal_
        /// member. All four return IGridLines, whose GetProperty_GridLineType reads back the kind.
        /// </summary>
        public static IGridLines GetProperty_GridLines_MajorX(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_GridLines_MajorX();
            return dispatchResult as SCH.IGridLines;
        }

        public static IGridLines GetProperty_GridLines_MajorY(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_GridLines_MajorY();
            return dispatchResult as SCH.IGridLines;
        }

        public static IGridLines GetProperty_GridLines_MinorX(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_GridLines_MinorX();
            return dispatchResult as SCH.IGridLines;
        }

        public static IGridLines GetProperty_GridLines_MinorY(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_GridLines_MinorY();
            return dispatchResult as SCH.IGridLines;
        }

        /// <summary>
        /// argIndex is forwarded unchecked. IndexOfAxis gives the reverse mapping from an axis to
        /// its int.
        /// </summary>
        public static IPlotAxis GetProperty_AxisInterface(this IPlot plotIntf, int argIndex)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_AxisInterface(argIndex);
            return dispatchResult as SCH.IPlotAxis;
        }

        public static IPlotAxis GetProperty_SelectedAxisInterface(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_SelectedAxisInterface();
            return dispatchResult as SCH.IPlotAxis;
        }

        /// <summary>
        /// The selected-axis setter widens the axis to object. The getter narrows the selected axis
        /// back to IPlotAxis.
        /// </summary>
        public static void SetProperty_SelectedAxisInterface(this IPlot plotIntf, SCH.IPlotAxis argValue)
        {
            object argValue_COM = (object)argValue;
            plotIntf.SetProperty_SelectedAxisInterface(argValue_COM);
        }

        /// <summary>
        /// GetProperty_FirstWave and GetFirstWave both return IPlottedWave, but they go through
        /// different Internal_ members.
        /// </summary>
        public static IPlottedWave GetProperty_FirstWave(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_FirstWave();
            return dispatchResult as SCH.IPlottedWave;
        }

        public static IXAxis GetProperty_XAxis(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_XAxis();
            return dispatchResult as SCH.IXAxis;
        }

        public static IWaveLegend GetProperty_WaveLegend(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_WaveLegend();
            return dispatchResult as SCH.IWaveLegend;
        }

        public static IPlotTitle GetProperty_PlotTitle(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_PlotTitle();
            return dispatchResult as SCH.IPlotTitle;
        }

        public static ISelectionButton GetProperty_SelectionButton(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_SelectionButton();
            return dispatchResult as SCH.ISelectionButton;
        }

        public static IMeasurementCursorData GetProperty_MeasurementCursorData(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetProperty_MeasurementCursorData();
            return dispatchResult as SCH.IMeasurementCursorData;
        }

        /// <summary>
        /// AddAxis passes in an existing axis. NewAxis takes no argument and returns an axis from
        /// the plot.
        /// </summary>
        public static void AddAxis(this IPlot plotIntf, SCH.IPlotAxis argnAxis)
        {
            object argnAxis_COM = (object)argnAxis;
            plotIntf.AddAxis(argnAxis_COM);
        }

        public static IPlotAxis NewAxis(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_NewAxis();
            return dispatchResult as SCH.IPlotAxis;
        }

        public static int IndexOfAxis(this IPlot plotIntf, SCH.IPlotAxis argnAxis)
        {
            object argnAxis_COM = (object)argnAxis;
            int dispatchResult = plotIntf.IndexOfAxis(argnAxis_COM);
            return (int)dispatchResult;
        }

        public static IPlot Replicate(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_Replicate();
            return dispatchResult as SCH.IPlot;
        }

        /// <summary>
        /// The bool result is returned as the plot gives it.
        /// </summary>
        public static bool RemoveWave(this IPlot plotIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            bool dispatchResult = plotIntf.RemoveWave(argWave_COM);
            return (bool)dispatchResult;
        }

        /// <summary>
        /// The result is narrowed to IPlottedWaveList, the type GetVisibleWavesCount and
        /// GetProperty_PlottedWave take.
        /// </summary>
        public static IPlottedWaveList GetFullWaveList(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetFullWaveList();
            return dispatchResult as SCH.IPlottedWaveList;
        }

        public static bool GetState_IsYUnitShowable(this IPlot plotIntf, SCH.IPlottedWave argnActiveWave)
        {
            object argnActiveWave_COM = (object)argnActiveWave;
            bool dispatchResult = plotIntf.GetState_IsYUnitShowable(argnActiveWave_COM);
            return (bool)dispatchResult;
        }

        public static IPlotAxis GetAxisForWave(this IPlot plotIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            object dispatchResult = plotIntf.Internal_GetAxisForWave(argWave_COM);
            return dispatchResult as SCH.IPlotAxis;
        }

        public static IPlottedWave GetFirstWave(this IPlot plotIntf)
        {
            object dispatchResult = plotIntf.Internal_GetFirstWave();
            return dispatchResult as SCH.IPlottedWave;
        }

        public static void AddWaveToNewAxis(this IPlot plotIntf, SCH.IPlottedWave argMovedWave)
        {
            object argMovedWave_COM = (object)argMovedWave;
            plotIntf.AddWaveToNewAxis(argMovedWave_COM);
        }

        public static void SelectAxisByWave(this IPlot plotIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            plotIntf.SelectAxisByWave(argWave_COM);
        }

        /// <summary>
        /// The axis is widened to object, and both doubles are forwarded unchanged. The int
        /// position is computed by the plot.
        /// </summary>
        public static int GetYPosition(this IPlot plotIntf, SCH.IPlotAxis argPlotAxis, double argyPlot, double argyRange)
        {
            object argPlotAxis_COM = (object)argPlotAxis;
            int dispatchResult = plotIntf.GetYPosition(argPlotAxis_COM, argyPlot, argyRange);
            return (int)dispatchResult;
        }
    }
}
