/*
 * Adds typed extension methods to IChart that sit over its untyped Internal_ calls and
 * integer-coded settings. Getters that return objects pass the result through an as-cast, so an
 * object of the wrong interface, or none at all, reaches the caller as null rather than as an
 * exception. Enum-typed getters cast the raw value back to the enum, while setters and actions
 * send enum arguments on as their integer values. ClearPlot and DeleteWave bridge their ref
 * arguments through a local object variable that is copied back after the call. Many other methods
 * hand their arguments straight to the same-named call on the chart.
 */
namespace SCH
{
	/// <summary>
	/// Holds no state; every member is an extension on IChart, called as chart.Method(...), and
	/// does its work through exactly one call on the chart.
	/// </summary>
	public static class IChartHelper
	{
		public static IChartCollection GetProperty_Parent
		(
			this IChart chartIntf
		) 
		{
			// The as-cast yields null both when the chart returns no parent and when the object it
			// returns is not an IChartCollection, so callers should check for null.
			return (chartIntf.Internal_GetProperty_Parent() as IChartCollection);
		}

		public static IPainter GetProperty_Painter
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_GetProperty_Painter() as IPainter);
		}

		public static TChartView GetProperty_View
		(
			this IChart chartIntf
		) 
		{
			// Uses an explicit cast rather than as, so unlike the interface getters in this class
			// there is no null fallback here.
			return (TChartView)(chartIntf.Internal_GetProperty_View());
		}

		public static IPlot GetProperty_Plot
		(
			this IChart chartIntf,
			int argIndex
		) 
		{
			// argIndex is passed on without a range check here; any bounds rule belongs to the
			// chart.
			return (chartIntf.Internal_GetProperty_Plot(argIndex) as IPlot);
		}

		public static int GetProperty_PlotIndexByPlot
		(
			this IChart chartIntf,
			IPlot argPlot
		) 
		{
			// Whenever IChart declares a member of this name that accepts these arguments, this
			// call binds to it, because C# tries instance members before extension methods. The
			// same binding applies to every pass-through call below that reuses its helper's name.
			return (chartIntf.GetProperty_PlotIndexByPlot(argPlot));
		}

		public static IMeasurementCursor GetProperty_CursorInterface
		(
			this IChart chartIntf,
			int argIndex
		) 
		{
			return (chartIntf.Internal_GetProperty_CursorInterface(argIndex) as IMeasurementCursor);
		}

		public static void SetProperty_CursorInterface
		(
			this IChart chartIntf,
			int argIndex,
			IMeasurementCursor argCursor
		) 
		{
			chartIntf.SetProperty_CursorInterface(argIndex, argCursor); 
		}

		public static IPlot GetProperty_ActivePlot
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_GetProperty_ActivePlot() as IPlot);
		}

		public static void SetProperty_ActivePlot
		(
			this IChart chartIntf,
			IPlot argValue
		) 
		{
			chartIntf.SetProperty_ActivePlot(argValue); 
		}

		public static IDocumentOptions GetProperty_DocumentOptions
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_GetProperty_DocumentOptions() as IDocumentOptions);
		}

		public static IChartOptions GetProperty_ChartOptions
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_GetProperty_ChartOptions() as IChartOptions);
		}

		public static IChartTitle GetProperty_ChartTitle
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_GetProperty_ChartTitle() as IChartTitle);
		}

		public static TSimViewChartType GetProperty_ChartType
		(
			this IChart chartIntf
		) 
		{
			// Casting to an enum never validates the value, so a number outside the declared
			// members still comes back typed as TSimViewChartType.
			return (TSimViewChartType)(chartIntf.Internal_GetProperty_ChartType());
		}

		public static void SetProperty_ChartType
		(
			this IChart chartIntf,
			TSimViewChartType argValue
		) 
		{
			// Sends the enum's underlying integer: a member whose value is 2 goes out as 2, and
			// GetProperty_ChartType would cast that 2 back to the same member.
			chartIntf.SetProperty_ChartType((int)argValue); 
		}

		public static ISourceWave GetProperty_SourceWave
		(
			this IChart chartIntf,
			int argIndex
		) 
		{
			return (chartIntf.Internal_GetProperty_SourceWave(argIndex) as ISourceWave);
		}

		public static ISourceWave GetProperty_SourceWaveByName
		(
			this IChart chartIntf,
			string argName
		) 
		{
			// Name matching is left to the chart; whatever it returns for argName that is not an
			// ISourceWave, including null, reaches the caller as null.
			return (chartIntf.Internal_GetProperty_SourceWaveByName(argName) as ISourceWave);
		}

		public static IPlot GetProperty_TopPlot
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_GetProperty_TopPlot() as IPlot);
		}

		public static IPlottedWave GetProperty_ActiveWave
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_GetProperty_ActiveWave() as IPlottedWave);
		}

		public static void SetProperty_ActiveWave
		(
			this IChart chartIntf,
			IPlottedWave argValue
		) 
		{
			chartIntf.SetProperty_ActiveWave(argValue); 
		}

		public static TScaleMode GetProperty_XScaleMode
		(
			this IChart chartIntf
		) 
		{
			return (TScaleMode)(chartIntf.Internal_GetProperty_XScaleMode());
		}

		public static void SetProperty_XScaleMode
		(
			this IChart chartIntf,
			TScaleMode argValue
		) 
		{
			chartIntf.SetProperty_XScaleMode((int)argValue); 
		}

		public static TDataType GetProperty_XDataType
		(
			this IChart chartIntf
		) 
		{
			return (TDataType)(chartIntf.Internal_GetProperty_XDataType());
		}

		public static void SetProperty_XDataType
		(
			this IChart chartIntf,
			TDataType argValue
		) 
		{
			chartIntf.SetProperty_XDataType((int)argValue); 
		}

		public static TScaleMode GetProperty_YScaleMode
		(
			this IChart chartIntf
		) 
		{
			return (TScaleMode)(chartIntf.Internal_GetProperty_YScaleMode());
		}

		public static void SetProperty_YScaleMode
		(
			this IChart chartIntf,
			TScaleMode argValue
		) 
		{
			chartIntf.SetProperty_YScaleMode((int)argValue); 
		}

		public static TDeltaType GetProperty_DeltaItem
		(
			this IChart chartIntf
		) 
		{
			return (TDeltaType)(chartIntf.Internal_GetProperty_DeltaItem());
		}

		public static void SetProperty_DeltaItem
		(
			this IChart chartIntf,
			TDeltaType argValue
		) 
		{
			chartIntf.SetProperty_DeltaItem((int)argValue); 
		}

		public static TDataType GetProperty_PrimaryYDataType
		(
			this IChart chartIntf
		) 
		{
			return (TDataType)(chartIntf.Internal_GetProperty_PrimaryYDataType());
		}

		public static void SetProperty_PrimaryYDataType
		(
			this IChart chartIntf,
			TDataType argValue
		) 
		{
			chartIntf.SetProperty_PrimaryYDataType((int)argValue); 
		}

		public static bool GetProperty_CursorAWaveOnPlot
		(
			this IChart chartIntf,
			IPlot argPlot
		) 
		{
			return (chartIntf.GetProperty_CursorAWaveOnPlot(argPlot));
		}

		public static bool GetProperty_CursorBWaveOnPlot
		(
			this IChart chartIntf,
			IPlot argPlot
		) 
		{
			return (chartIntf.GetProperty_CursorBWaveOnPlot(argPlot));
		}

		public static int AddPlot
		(
			this IChart chartIntf,
			IPlot argPlot
		) 
		{
			return (chartIntf.AddPlot(argPlot));
		}

		public static void InsertPlot
		(
			this IChart chartIntf,
			int argPlotIndex,
			IPlot argPlot
		) 
		{
			chartIntf.InsertPlot(argPlotIndex, argPlot); 
		}

		public static void RemovePlot
		(
			this IChart chartIntf,
			IPlot argPlot
		) 
		{
			chartIntf.RemovePlot(argPlot); 
		}

		public static void ClearPlot
		(
			this IChart chartIntf,
			ref IPlot argPlot,
			bool argRemovePlot
		) 
		{
			// A ref argument must match the parameter type exactly, so the IPlot is first copied
			// into an object local that can be passed by reference.
			object plotObj = argPlot;
			// The chart receives the local by reference, so it may replace or clear it.
			chartIntf.ClearPlot(ref plotObj, argRemovePlot); 
			// Copies back whatever the chart left in the local; if that is null or not an IPlot,
			// the caller's variable becomes null.
			argPlot = plotObj as IPlot;
		}

		public static IPlot AppendNewPlot
		(
			this IChart chartIntf,
			IPlottedWave argWave,
			int argPlotWidth
		) 
		{
			return (chartIntf.Internal_AppendNewPlot(argWave, argPlotWidth) as IPlot);
		}

		public static IPlot InsertNewPlot
		(
			this IChart chartIntf,
			IPlot argReferencePlot
		) 
		{
			return (chartIntf.Internal_InsertNewPlot(argReferencePlot) as IPlot);
		}

		public static IPlot ShowWave
		(
			this IChart chartIntf,
			IPlottedWave argWave,
			bool argForceNewPlotFlag,
			bool argNewAxisFlag,
			bool argKeepColorFlag
		) 
		{
			// The three flags go through in the given order, and the returned plot is as-cast, so
			// null means the chart gave back nothing usable as an IPlot.
			return (chartIntf.Internal_ShowWave(argWave, argForceNewPlotFlag, argNewAxisFlag, argKeepColorFlag) as IPlot);
		}

		public static void DeleteWave
		(
			this IChart chartIntf,
			ref IPlottedWave argWave
		) 
		{
			// Same bridging as ClearPlot: after the call, the caller's wave is whatever the chart
			// left in waveObj, or null if that is not an IPlottedWave.
			object waveObj = argWave;
			chartIntf.DeleteWave(ref waveObj); 
			argWave = waveObj as IPlottedWave;
		}

		public static void HideWave
		(
			this IChart chartIntf,
			IPlottedWave argWave
		) 
		{
			chartIntf.HideWave(argWave); 
		}

		public static bool EditWave
		(
			this IChart chartIntf,
			ref bool argNewAxisFlag,
			IPlottedWave argWave
		) 
		{
			// argNewAxisFlag already has the parameter's type, so unlike ClearPlot it is passed by
			// ref directly, and any value the chart writes to it shows up in the caller's
			// variable.
			return (chartIntf.EditWave(ref argNewAxisFlag, argWave));
		}

		public static int GetPlotIndexByWave
		(
			this IChart chartIntf,
			IPlottedWave argWave
		) 
		{
			return (chartIntf.GetPlotIndexByWave(argWave));
		}

		public static int GetPlotIndexByAxis
		(
			this IChart chartIntf,
			IPlotAxis argAxis
		) 
		{
			return (chartIntf.GetPlotIndexByAxis(argAxis));
		}

		public static IPlot GetPlotByAxis
		(
			this IChart chartIntf,
			IPlotAxis argAxis
		) 
		{
			return (chartIntf.Internal_GetPlotByAxis(argAxis) as IPlot);
		}

		public static IPlot GetPlotByWave
		(
			this IChart chartIntf,
			IPlottedWave argWave
		) 
		{
			return (chartIntf.Internal_GetPlotByWave(argWave) as IPlot);
		}

		public static bool MoveWave
		(
			this IChart chartIntf,
			IPlottedWave argWave,
			IPlot argToPlot,
			IPlotAxis argToAxis,
			int argToIndex
		) 
		{
			return (chartIntf.MoveWave(argWave, argToPlot, argToAxis, argToIndex));
		}

		public static void AddWaveToTargetPlot
		(
			this IChart chartIntf,
			IPlottedWave argMovedWave,
			IPlot argTargetPlot,
			bool argNewAxisFlag,
			bool argRescaleFlag
		) 
		{
			chartIntf.AddWaveToTargetPlot(argMovedWave, argTargetPlot, argNewAxisFlag, argRescaleFlag); 
		}

		public static IPlottedWave AddAWave
		(
			this IChart chartIntf,
			ref bool argNewAxisFlag
		) 
		{
			// Uses the same direct by-ref flag as EditWave; the returned wave is as-cast to
			// IPlottedWave.
			return (chartIntf.Internal_AddAWave(ref argNewAxisFlag) as IPlottedWave);
		}

		public static int GetIdByWave
		(
			this IChart chartIntf,
			IPlottedWave argWave
		) 
		{
			return (chartIntf.GetIdByWave(argWave));
		}

		public static IPlottedWave GetWaveById
		(
			this IChart chartIntf,
			int argnId
		) 
		{
			return (chartIntf.Internal_GetWaveById(argnId) as IPlottedWave);
		}

		public static int IndexOfCursor
		(
			this IChart chartIntf,
			IMeasurementCursor argCursor
		) 
		{
			return (chartIntf.IndexOfCursor(argCursor));
		}

		public static bool PlotHasCursor
		(
			this IChart chartIntf,
			IPlot argPlot
		) 
		{
			return (chartIntf.PlotHasCursor(argPlot));
		}

		public static void DetermineDefaultXValues
		(
			this IChart chartIntf,
			ref double argnXMin,
			ref double argnXMax,
			ref double argnXOffset,
			ref double argnXDivSize,
			ref int argnXDivisionCount,
			TScaleMode argnXScaleMode,
			int argLogScaleBase
		) 
		{
			// The five ref values go through directly, so whatever the chart writes to them lands
			// in the caller's variables. Only the scale mode is converted, to int, while the log
			// base passes unchanged.
			chartIntf.DetermineDefaultXValues(ref argnXMin, ref argnXMax, ref argnXOffset, ref argnXDivSize, ref argnXDivisionCount, (int)argnXScaleMode, argLogScaleBase); 
		}

		public static int AddSourceWave
		(
			this IChart chartIntf,
			ISourceWave argWave
		) 
		{
			return (chartIntf.AddSourceWave(argWave));
		}

		public static void DeleteSourceWave_1
		(
			this IChart chartIntf,
			ISourceWave argWave
		) 
		{
			chartIntf.DeleteSourceWave_1(argWave); 
		}

		public static ISourceWave AddNewSourceWave
		(
			this IChart chartIntf,
			string argWaveName,
			bool argnXComplexFlag,
			bool argYComplexFlag,
			string argYUnitStr
		) 
		{
			return (chartIntf.Internal_AddNewSourceWave(argWaveName, argnXComplexFlag, argYComplexFlag, argYUnitStr) as ISourceWave);
		}

		public static ISourceWaveList GetCompatibleWavesList
		(
			this IChart chartIntf,
			IWaveList argWaveList
		) 
		{
			return (chartIntf.Internal_GetCompatibleWavesList(argWaveList) as ISourceWaveList);
		}

		public static IPlottedWave Table_Waves
		(
			this IChart chartIntf,
			int argIndex
		) 
		{
			// Table_Waves and Table_WaveInterfaces call different internal members, but both
			// as-cast the result to IPlottedWave.
			return (chartIntf.Internal_Table_Waves(argIndex) as IPlottedWave);
		}

		public static IPlottedWave Table_WaveInterfaces
		(
			this IChart chartIntf,
			int argIndex
		) 
		{
			return (chartIntf.Internal_Table_WaveInterfaces(argIndex) as IPlottedWave);
		}

		public static void Table_AddWave
		(
			this IChart chartIntf,
			IPlottedWave argWave
		) 
		{
			chartIntf.Table_AddWave(argWave); 
		}

		public static int Table_IndexOfWave
		(
			this IChart chartIntf,
			IPlottedWave argWave
		) 
		{
			return (chartIntf.Table_IndexOfWave(argWave));
		}

		public static int GetMaxYAxisPrecision
		(
			this IChart chartIntf,
			IPlot argPlot
		) 
		{
			return (chartIntf.GetMaxYAxisPrecision(argPlot));
		}

		public static void SetXScale
		(
			this IChart chartIntf,
			double argnXMin,
			double argnXMax,
			int argnXDivisions,
			TScaleMode argnXScaleMode,
			int argLogBase
		) 
		{
			chartIntf.SetXScale(argnXMin, argnXMax, argnXDivisions, (int)argnXScaleMode, argLogBase); 
		}

		public static DXP.Rect GetClipRect
		(
			this IChart chartIntf,
			int argLeft,
			int argTop,
			int argRight,
			int argBottom,
			IPainter argPainter
		) 
		{
			// The chart returns the rectangle as an object; it is as-cast to DXP.IRect and wrapped
			// in a new DXP.Rect, so the caller gets a Rect rather than the interface.
			return (new DXP.Rect((chartIntf.Internal_GetClipRect(argLeft, argTop, argRight, argBottom, argPainter) as DXP.IRect)));
		}

		public static IChart Replicate
		(
			this IChart chartIntf
		) 
		{
			return (chartIntf.Internal_Replicate() as IChart);
		}

		public static void SV_FormatXAxis
		(
			this IChart chartIntf,
			string argXLabel,
			string argXUnitString,
			TSimViewGridType argGridType,
			double argMinX,
			double argMaxX
		) 
		{
			chartIntf.SV_FormatXAxis(argXLabel, argXUnitString, (int)argGridType, argMinX, argMaxX); 
		}

		public static int SV_NewPoleZeroRoot
		(
			this IChart chartIntf,
			string argWaveName,
			string argFindPlotName,
			double argReal,
			double argImag,
			TSimViewPZType argPZType,
			string argUnitStr
		) 
		{
			// Only the pole-zero type is converted to int; the names, coordinates and unit string
			// pass through unchanged, and the chart's int result is returned as is.
			return (chartIntf.SV_NewPoleZeroRoot(argWaveName, argFindPlotName, argReal, argImag, (int)argPZType, argUnitStr));
		}

		public static IPlot SV_GetPlotByWaveName
		(
			this IChart chartIntf,
			string argWaveName
		) 
		{
			return (chartIntf.Internal_SV_GetPlotByWaveName(argWaveName) as IPlot);
		}

		public static IPlottedWave AddEquationWave
		(
			this IChart chartIntf,
			string argEquation,
			string argWaveName,
			TDataType argDataType,
			bool argForceNewPlotFlag,
			bool argNewAxisFlag
		) 
		{
			// argDataType goes out as int, and the new wave is as-cast, so null comes back when
			// the chart's result is not an IPlottedWave.
			return (chartIntf.Internal_AddEquationWave(argEquation, argWaveName, (int)argDataType, argForceNewPlotFlag, argNewAxisFlag) as IPlottedWave);
		}

		public static void UpdateEquationWave
		(
			this IChart chartIntf,
			IPlottedWave argEquationWave,
			string argNewEquation,
			string argNewWaveName,
			TDataType argNewDataType
		) 
		{
			// Converts only the new data type to int; the wave, equation and name pass through
			// unchanged.
			chartIntf.UpdateEquationWave(argEquationWave, argNewEquation, argNewWaveName, (int)argNewDataType); 
		}
	}
}
