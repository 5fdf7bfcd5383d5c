/*
 * Adds typed extension methods to IPlot for reaching its parent chart, grid parts, axes, legend,
 * title, selection button and cursor data, and for managing its axes and waves. Object results are
 * as-cast to the expected interface, so a missing or mismatched object comes back as null. Calls
 * that already take typed arguments, such as AddAxis, RemoveWave or GetYPosition, are passed
 * through unchanged, and their results are returned as they are.
 */
namespace SCH
{
	public static class IPlotHelper
	{
		public static IChart GetProperty_ParentChart
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_ParentChart() as IChart);
		}

		public static void SetProperty_ParentChart
		(
			this IPlot plotIntf,
			IChart argValue
		) 
		{
			plotIntf.SetProperty_ParentChart(argValue); 
		}

		public static IGridArea GetProperty_GridArea
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_GridArea() as IGridArea);
		}

		public static IGridLines GetProperty_GridLines_MajorX
		(
			this IPlot plotIntf
		) 
		{
			// Major and minor lines on each axis have four separate accessors, and each one
			// as-casts its result to IGridLines on its own.
			return (plotIntf.Internal_GetProperty_GridLines_MajorX() as IGridLines);
		}

		public static IGridLines GetProperty_GridLines_MajorY
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_GridLines_MajorY() as IGridLines);
		}

		public static IGridLines GetProperty_GridLines_MinorX
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_GridLines_MinorX() as IGridLines);
		}

		public static IGridLines GetProperty_GridLines_MinorY
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_GridLines_MinorY() as IGridLines);
		}

		public static IPlotAxis GetProperty_AxisInterface
		(
			this IPlot plotIntf,
			int argIndex
		) 
		{
			// argIndex reaches the plot unchecked, so any range rule belongs to the plot; a result
			// that is not an IPlotAxis becomes null.
			return (plotIntf.Internal_GetProperty_AxisInterface(argIndex) as IPlotAxis);
		}

		public static IPlotAxis GetProperty_SelectedAxisInterface
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_SelectedAxisInterface() as IPlotAxis);
		}

		public static void SetProperty_SelectedAxisInterface
		(
			this IPlot plotIntf,
			IPlotAxis argValue
		) 
		{
			plotIntf.SetProperty_SelectedAxisInterface(argValue); 
		}

		public static IPlottedWave GetProperty_FirstWave
		(
			this IPlot plotIntf
		) 
		{
			// Reads the FirstWave property through Internal_GetProperty_FirstWave, whereas
			// GetFirstWave below calls Internal_GetFirstWave; the two helpers do not share a call.
			return (plotIntf.Internal_GetProperty_FirstWave() as IPlottedWave);
		}

		public static IXAxis GetProperty_XAxis
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_XAxis() as IXAxis);
		}

		public static IWaveLegend GetProperty_WaveLegend
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_WaveLegend() as IWaveLegend);
		}

		public static IPlotTitle GetProperty_PlotTitle
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_PlotTitle() as IPlotTitle);
		}

		public static ISelectionButton GetProperty_SelectionButton
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_SelectionButton() as ISelectionButton);
		}

		public static IMeasurementCursorData GetProperty_MeasurementCursorData
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetProperty_MeasurementCursorData() as IMeasurementCursorData);
		}

		public static void AddAxis
		(
			this IPlot plotIntf,
			IPlotAxis argnAxis
		) 
		{
			plotIntf.AddAxis(argnAxis); 
		}

		public static IPlotAxis NewAxis
		(
			this IPlot plotIntf
		) 
		{
			// The plot builds the axis and returns it as an object; a null result here means it
			// was not an IPlotAxis.
			return (plotIntf.Internal_NewAxis() as IPlotAxis);
		}

		public static int IndexOfAxis
		(
			this IPlot plotIntf,
			IPlotAxis argnAxis
		) 
		{
			return (plotIntf.IndexOfAxis(argnAxis));
		}

		public static IPlot Replicate
		(
			this IPlot plotIntf
		) 
		{
			// The copy is as-cast back to IPlot, so a mismatched copy reaches the caller as null.
			return (plotIntf.Internal_Replicate() as IPlot);
		}

		public static bool RemoveWave
		(
			this IPlot plotIntf,
			IPlottedWave argWave
		) 
		{
			// Returns the plot's own bool result unchanged.
			return (plotIntf.RemoveWave(argWave));
		}

		public static IPlottedWaveList GetFullWaveList
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetFullWaveList() as IPlottedWaveList);
		}

		public static bool GetState_IsYUnitShowable
		(
			this IPlot plotIntf,
			IPlottedWave argnActiveWave
		) 
		{
			return (plotIntf.GetState_IsYUnitShowable(argnActiveWave));
		}

		public static IPlotAxis GetAxisForWave
		(
			this IPlot plotIntf,
			IPlottedWave argWave
		) 
		{
			// Looks up the axis for argWave through the plot and as-casts it, so null covers both
			// "no axis" and "not an IPlotAxis".
			return (plotIntf.Internal_GetAxisForWave(argWave) as IPlotAxis);
		}

		public static IPlottedWave GetFirstWave
		(
			this IPlot plotIntf
		) 
		{
			return (plotIntf.Internal_GetFirstWave() as IPlottedWave);
		}

		public static void AddWaveToNewAxis
		(
			this IPlot plotIntf,
			IPlottedWave argMovedWave
		) 
		{
			plotIntf.AddWaveToNewAxis(argMovedWave); 
		}

		public static void SelectAxisByWave
		(
			this IPlot plotIntf,
			IPlottedWave argWave
		) 
		{
			plotIntf.SelectAxisByWave(argWave); 
		}

		public static int GetYPosition
		(
			this IPlot plotIntf,
			IPlotAxis argPlotAxis,
			double argyPlot,
			double argyRange
		) 
		{
			// Passes the axis and both doubles straight through and returns the plot's integer
			// position as it is.
			return (plotIntf.GetYPosition(argPlotAxis, argyPlot, argyRange));
		}
	}
}
