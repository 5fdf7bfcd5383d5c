/*
 * Gives IChart typed extension methods that forward to its loosely typed members. Interface
 * arguments are passed on as object and enum arguments as int; object results are narrowed back
 * with as, and int results are cast to the matching enum. No method keeps state or checks its
 * arguments, so any rules about call order, indexes or failures are those of IChart itself. Plots
 * and waves returned by one wrapper (ShowWave, AppendNewPlot, GetPlotByWave) are the values the
 * other wrappers take back (MoveWave, RemovePlot, GetPlotIndexByWave). DXP supplies the Rect that
 * GetClipRect builds.
 */
using DXP;

namespace SCH
{
    /// <summary>
    /// Being static with this-parameters, these methods read at the call site like members of
    /// IChart, e.g. chart.GetProperty_ActivePlot().
    /// </summary>
    public static class IChartHelper
    {
        /// <summary>
        /// The as cast never throws, so a null or non-IChartCollection result from the chart comes
        /// back as null. Every object-returning wrapper below works the same way, so callers must
        /// null-check rather than catch.
        /// </summary>
        public static IChartCollection GetProperty_Parent(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_Parent();
            return dispatchResult as SCH.IChartCollection;
        }

        public static IPainter GetProperty_Painter(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_Painter();
            return dispatchResult as SCH.IPainter;
        }

        /// <summary>
        /// The int is cast to TChartView without a range check, so a number the enum does not name
        /// comes back as an unnamed TChartView value instead of failing. The other enum getters in
        /// this file behave the same way.
        /// </summary>
        public static SCH.TChartView GetProperty_View(this IChart chartIntf)
        {
            int dispatchResult = chartIntf.Internal_GetProperty_View();
            return (TChartView)dispatchResult;
        }

        /// <summary>
        /// argIndex is forwarded unchecked, so an index outside the chart's plots is handled, or
        /// rejected, by IChart. A null result means the chart returned null or something that is
        /// not an IPlot.
        /// </summary>
        public static IPlot GetProperty_Plot(this IChart chartIntf, int argIndex)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_Plot(argIndex);
            return dispatchResult as SCH.IPlot;
        }

        /// <summary>
        /// The widened object argument makes this call bind to IChart's own member. C# prefers an
        /// applicable instance member over an extension method, so this does not call itself.
        /// </summary>
        public static int GetProperty_PlotIndexByPlot(this IChart chartIntf, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            int dispatchResult = chartIntf.GetProperty_PlotIndexByPlot(argPlot_COM);
            return (int)dispatchResult;
        }

        public static IMeasurementCursor GetProperty_CursorInterface(this IChart chartIntf, int argIndex)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_CursorInterface(argIndex);
            return dispatchResult as SCH.IMeasurementCursor;
        }

        /// <summary>
        /// A null cursor is widened and forwarded as null. Whether the chart accepts that is not
        /// decided here.
        /// </summary>
        public static void SetProperty_CursorInterface(this IChart chartIntf, int argIndex, SCH.IMeasurementCursor argCursor)
        {
            object argCursor_COM = (object)argCursor;
            chartIntf.SetProperty_CursorInterface(argIndex, argCursor_COM);
        }

        public static IPlot GetProperty_ActivePlot(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_ActivePlot();
            return dispatchResult as SCH.IPlot;
        }

        /// <summary>
        /// The setter passes the plot to IChart's object-typed setter. The matching getter goes
        /// through the separate Internal_GetProperty_ActivePlot member.
        /// </summary>
        public static void SetProperty_ActivePlot(this IChart chartIntf, SCH.IPlot argValue)
        {
            object argValue_COM = (object)argValue;
            chartIntf.SetProperty_ActivePlot(argValue_COM);
        }

        public static IDocumentOptions GetProperty_DocumentOptions(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_DocumentOptions();
            return dispatchResult as SCH.IDocumentOptions;
        }

        public static IChartOptions GetProperty_ChartOptions(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_ChartOptions();
            return dispatchResult as SCH.IChartOptions;
        }

        public static IChartTitle GetProperty_ChartTitle(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_ChartTitle();
            return dispatchResult as SCH.IChartTitle;
        }

        public static TSimViewChartType GetProperty_ChartType(this IChart chartIntf)
        {
            int dispatchResult = chartIntf.Internal_GetProperty_ChartType();
            return (TSimViewChartType)dispatchResult;
        }

        /// <summary>
        /// This setter and GetProperty_ChartType round-trip through int: setting x sends (int)x,
        /// and reading casts the stored int back. The value therefore survives if the chart keeps
        /// it unchanged.
        /// </summary>
        public static void SetProperty_ChartType(this IChart chartIntf, SCH.TSimViewChartType argValue)
        {
            int argValue_COM = (int)argValue;
            chartIntf.SetProperty_ChartType(argValue_COM);
        }

        public static ISourceWave GetProperty_SourceWave(this IChart chartIntf, int argIndex)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_SourceWave(argIndex);
            return dispatchResult as SCH.ISourceWave;
        }

        /// <summary>
        /// argName is forwarded as given, including null or empty. Any lookup or matching rule
        /// belongs to the chart.
        /// </summary>
        public static ISourceWave GetProperty_SourceWaveByName(this IChart chartIntf, string argName)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_SourceWaveByName(argName);
            return dispatchResult as SCH.ISourceWave;
        }

        public static IPlot GetProperty_TopPlot(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_TopPlot();
            return dispatchResult as SCH.IPlot;
        }

        public static IPlottedWave GetProperty_ActiveWave(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_GetProperty_ActiveWave();
            return dispatchResult as SCH.IPlottedWave;
        }

        public static void SetProperty_ActiveWave(this IChart chartIntf, SCH.IPlottedWave argValue)
        {
            object argValue_COM = (object)argValue;
            chartIntf.SetProperty_ActiveWave(argValue_COM);
        }

        /// <summary>
        /// The X and Y scale modes share the TScaleMode enum, and SetXScale and
        /// DetermineDefaultXValues take the same type. A value read here can be passed straight to
        /// them.
        /// </summary>
        public static SCH.TScaleMode GetProperty_XScaleMode(this IChart chartIntf)
        {
            int dispatchResult = chartIntf.Internal_GetProperty_XScaleMode();
            return (TScaleMode)dispatchResult;
        }

        public static void SetProperty_XScaleMode(this IChart chartIntf, SCH.TScaleMode argValue)
        {
            int argValue_COM = (int)argValue;
            chartIntf.SetProperty_XScaleMode(argValue_COM);
        }

        public static SCH.TDataType GetProperty_XDataType(this IChart chartIntf)
        {
            int dispatchResult = chartIntf.Internal_GetProperty_XDataType();
            return (TDataType)dispatchResult;
        }

        public static void SetProperty_XDataType(this IChart chartIntf, SCH.TDataType argValue)
        {
            int argValue_COM = (int)argValue;
            chartIntf.SetProperty_XDataType(argValue_COM);
        }

        public static SCH.TScaleMode GetProperty_YScaleMode(this IChart chartIntf)
        {
            int dispatchResult = chartIntf.Internal_GetProperty_YScaleMode();
            return (TScaleMode)dispatchResult;
        }

        public static void SetProperty_YScaleMode(this IChart chartIntf, SCH.TScaleMode argValue)
        {
            int argValue_COM = (int)argValue;
            chartIntf.SetProperty_YScaleMode(argValue_COM);
        }

        /// <summary>
        /// The delta item uses the same int-to-enum round trip as the scale modes. There is no
        /// validation in either direction.
        /// </summary>
        public static SCH.TDeltaType GetProperty_DeltaItem(this IChart chartIntf)
        {
            int dispatchResult = chartIntf.Internal_GetProperty_DeltaItem();
            return (TDeltaType)dispatchResult;
        }

        public static void SetProperty_DeltaItem(this IChart chartIntf, SCH.TDeltaType argValue)
        {
            int argValue_COM = (int)argValue;
            chartIntf.SetProperty_DeltaItem(argValue_COM);
        }

        public static SCH.TDataType GetProperty_PrimaryYDataType(this IChart chartIntf)
        {
            int dispatchResult = chartIntf.Internal_GetProperty_PrimaryYDataType();
            return (TDataType)dispatchResult;
        }

        public static void SetProperty_PrimaryYDataType(this IChart chartIntf, SCH.TDataType argValue)
        {
            int argValue_COM = (int)argValue;
            chartIntf.SetProperty_PrimaryYDataType(argValue_COM);
        }

        /// <summary>
        /// Cursor A and cursor B each have their own query member on the chart, and both take the
        /// plot widened to object. The bool result is returned as the chart gives it.
        /// </summary>
        public static bool GetProperty_CursorAWaveOnPlot(this IChart chartIntf, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            bool dispatchResult = chartIntf.GetProperty_CursorAWaveOnPlot(argPlot_COM);
            return (bool)dispatchResult;
        }

        public static bool GetProperty_CursorBWaveOnPlot(this IChart chartIntf, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            bool dispatchResult = chartIntf.GetProperty_CursorBWaveOnPlot(argPlot_COM);
            return (bool)dispatchResult;
        }

        /// <summary>
        /// The int returned by the chart is passed back unchanged. No index bookkeeping happens
        /// here, so AddPlot, InsertPlot and RemovePlot leave all ordering to IChart.
        /// </summary>
        public static int AddPlot(this IChart chartIntf, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            int dispatchResult = chartIntf.AddPlot(argPlot_COM);
            return (int)dispatchResult;
        }

        public static void InsertPlot(this IChart chartIntf, int argPlotIndex, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            chartIntf.InsertPlot(argPlotIndex, argPlot_COM);
        }

        public static void RemovePlot(this IChart chartIntf, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            chartIntf.RemovePlot(argPlot_COM);
        }

        /// <summary>
        /// The plot goes into a local object that is passed by ref, and whatever the chart leaves
        /// there is narrowed back into argPlot. If the chart sets the slot to null or to a
        /// non-IPlot, the caller's variable becomes null. argRemovePlot is forwarded untouched.
        /// </summary>
        public static void ClearPlot(this IChart chartIntf, ref SCH.IPlot argPlot, bool argRemovePlot)
        {
            object argPlot_COM = (object)argPlot;
            chartIntf.ClearPlot(ref argPlot_COM, argRemovePlot);
            argPlot = argPlot_COM as SCH.IPlot;
        }

        /// <summary>
        /// argPlotWidth is forwarded without a range check. The new plot is narrowed to IPlot, so a
        /// null return means the chart returned null or some other type.
        /// </summary>
        public static IPlot AppendNewPlot(this IChart chartIntf, SCH.IPlottedWave argWave, int argPlotWidth)
        {
            object argWave_COM = (object)argWave;
            object dispatchResult = chartIntf.Internal_AppendNewPlot(argWave_COM, argPlotWidth);
            return dispatchResult as SCH.IPlot;
        }

        public static IPlot InsertNewPlot(this IChart chartIntf, SCH.IPlot argReferencePlot)
        {
            object argReferencePlot_COM = (object)argReferencePlot;
            object dispatchResult = chartIntf.Internal_InsertNewPlot(argReferencePlot_COM);
            return dispatchResult as SCH.IPlot;
        }

        /// <summary>
        /// The three flags are forwarded in order: force a new plot, use a new axis, keep the
        /// wave's colour. The returned plot is the one the chart reports for the wave.
        /// </summary>
        public static IPlot ShowWave(this IChart chartIntf, SCH.IPlottedWave argWave, bool argForceNewPlotFlag, bool argNewAxisFlag, bool argKeepColorFlag)
        {
            object argWave_COM = (object)argWave;
            object dispatchResult = chartIntf.Internal_ShowWave(argWave_COM, argForceNewPlotFlag, argNewAxisFlag, argKeepColorFlag);
            return dispatchResult as SCH.IPlot;
        }

        /// <summary>
        /// DeleteWave uses the same ref write-back as ClearPlot. The caller's wave variable ends up
        /// holding whatever the chart left in the slot, narrowed to IPlottedWave, or null.
        /// </summary>
        public static void DeleteWave(this IChart chartIntf, ref SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            chartIntf.DeleteWave(ref argWave_COM);
            argWave = argWave_COM as SCH.IPlottedWave;
        }

        public static void HideWave(this IChart chartIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            chartIntf.HideWave(argWave_COM);
        }

        /// <summary>
        /// argNewAxisFlag is a bool passed by ref straight through, so any change the chart makes
        /// reaches the caller directly. Only the wave needs widening, and it is not passed by ref.
        /// </summary>
        public static bool EditWave(this IChart chartIntf, ref bool argNewAxisFlag, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            bool dispatchResult = chartIntf.EditWave(ref argNewAxisFlag, argWave_COM);
            return (bool)dispatchResult;
        }

        public static int GetPlotIndexByWave(this IChart chartIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            int dispatchResult = chartIntf.GetPlotIndexByWave(argWave_COM);
            return (int)dispatchResult;
        }

        public static int GetPlotIndexByAxis(this IChart chartIntf, SCH.IPlotAxis argAxis)
        {
            object argAxis_COM = (object)argAxis;
            int dispatchResult = chartIntf.GetPlotIndexByAxis(argAxis_COM);
            return (int)dispatchResult;
        }

        /// <summary>
        /// GetPlotIndexByAxis and GetPlotByAxis take the same axis. One returns the chart's int as
        /// given and the other returns the plot narrowed to IPlot.
        /// </summary>
        public static IPlot GetPlotByAxis(this IChart chartIntf, SCH.IPlotAxis argAxis)
        {
            object argAxis_COM = (object)argAxis;
            object dispatchResult = chartIntf.Internal_GetPlotByAxis(argAxis_COM);
            return dispatchResult as SCH.IPlot;
        }

        public static IPlot GetPlotByWave(this IChart chartIntf, IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            object dispatchResult = chartIntf.Internal_GetPlotByWave(argWave_COM);
            return dispatchResult as SCH.IPlot;
        }

        /// <summary>
        /// The wave, target plot and target axis are each widened on their own, and argToIndex is
        /// passed as is. The bool the chart returns is handed back unchanged.
        /// </summary>
        public static bool MoveWave(this IChart chartIntf, SCH.IPlottedWave argWave, SCH.IPlot argToPlot, SCH.IPlotAxis argToAxis, int argToIndex)
        {
            object argWave_COM = (object)argWave;
            object argToPlot_COM = (object)argToPlot;
            object argToAxis_COM = (object)argToAxis;
            bool dispatchResult = chartIntf.MoveWave(argWave_COM, argToPlot_COM, argToAxis_COM, argToIndex);
            return (bool)dispatchResult;
        }

        public static void AddWaveToTargetPlot(this IChart chartIntf, SCH.IPlottedWave argMovedWave, SCH.IPlot argTargetPlot, bool argNewAxisFlag, bool argRescaleFlag)
        {
            object argMovedWave_COM = (object)argMovedWave;
            object argTargetPlot_COM = (object)argTargetPlot;
            chartIntf.AddWaveToTargetPlot(argMovedWave_COM, argTargetPlot_COM, argNewAxisFlag, argRescaleFlag);
        }

        /// <summary>
        /// The chart may rewrite argNewAxisFlag through the ref parameter, and the added wave comes
        /// back as IPlottedWave or null.
        /// </summary>
        public static IPlottedWave AddAWave(this IChart chartIntf, ref bool argNewAxisFlag)
        {
            object dispatchResult = chartIntf.Internal_AddAWave(ref argNewAxisFlag);
            return dispatchResult as SCH.IPlottedWave;
        }

        /// <summary>
        /// GetIdByWave and GetWaveById convert between a wave and an int id held by the chart. A
        /// wave read back from an id is narrowed to IPlottedWave, so an unknown id gives null only
        /// if the chart returns null or another type.
        /// </summary>
        public static int GetIdByWave(this IChart chartIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            int dispatchResult = chartIntf.GetIdByWave(argWave_COM);
            return (int)dispatchResult;
        }

        public static IPlottedWave GetWaveById(this IChart chartIntf, int argnId)
        {
            object dispatchResult = chartIntf.Internal_GetWaveById(argnId);
            return dispatchResult as SCH.IPlottedWave;
        }

        public static int IndexOfCursor(this IChart chartIntf, SCH.IMeasurementCursor argCursor)
        {
            object argCursor_COM = (object)argCursor;
            int dispatchResult = chartIntf.IndexOfCursor(argCursor_COM);
            return (int)dispatchResult;
        }

        public static bool PlotHasCursor(this IChart chartIntf, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            bool dispatchResult = chartIntf.PlotHasCursor(argPlot_COM);
            return (bool)dispatchResult;
        }

        /// <summary>
        /// The five ref values go to the chart and come back with whatever it writes, so callers
        /// read the results from their own variables afterwards. Only the scale mode is converted,
        /// to int, and it is passed by value.
        /// </summary>
        public static void DetermineDefaultXValues(this IChart chartIntf, ref double argnXMin, ref double argnXMax, ref double argnXOffset, ref double argnXDivSize, ref int argnXDivisionCount, SCH.TScaleMode argnXScaleMode, int argLogScaleBase)
        {
            int argnXScaleMode_COM = (int)argnXScaleMode;
            chartIntf.DetermineDefaultXValues(ref argnXMin, ref argnXMax, ref argnXOffset, ref argnXDivSize, ref argnXDivisionCount, argnXScaleMode_COM, argLogScaleBase);
        }

        public static int AddSourceWave(this IChart chartIntf, SCH.ISourceWave argWave)
        {
            object argWave_COM = (object)argWave;
            int dispatchResult = chartIntf.AddSourceWave(argWave_COM);
            return (int)dispatchResult;
        }

        /// <summary>
        /// The _1 suffix is the chart member's own name, and the wave is widened to object like the
        /// other wave arguments.
        /// </summary>
        public static void DeleteSourceWave_1(this IChart chartIntf, SCH.ISourceWave argWave)
        {
            object argWave_COM = (object)argWave;
            chartIntf.DeleteSourceWave_1(argWave_COM);
        }

        /// <summary>
        /// The name, both complex flags and the unit string are forwarded unchanged. The new source
        /// wave comes back narrowed to ISourceWave.
        /// </summary>
        public static ISourceWave AddNewSourceWave(this IChart chartIntf, string argWaveName, bool argnXComplexFlag, bool argYComplexFlag, string argYUnitStr)
        {
            object dispatchResult = chartIntf.Internal_AddNewSourceWave(argWaveName, argnXComplexFlag, argYComplexFlag, argYUnitStr);
            return dispatchResult as SCH.ISourceWave;
        }

        /// <summary>
        /// Takes an IWaveList and returns an ISourceWaveList. The two list types differ, so the
        /// result cannot be passed back as the argument.
        /// </summary>
        public static ISourceWaveList GetCompatibleWavesList(this IChart chartIntf, SCH.IWaveList argWaveList)
        {
            object argWaveList_COM = (object)argWaveList;
            object dispatchResult = chartIntf.Internal_GetCompatibleWavesList(argWaveList_COM);
            return dispatchResult as SCH.ISourceWaveList;
        }

        /// <summary>
        /// Table_Waves and Table_WaveInterfaces both return IPlottedWave for an index, but they
        /// call different Internal_ members on the chart.
        /// </summary>
        public static IPlottedWave Table_Waves(this IChart chartIntf, int argIndex)
        {
            object dispatchResult = chartIntf.Internal_Table_Waves(argIndex);
            return dispatchResult as SCH.IPlottedWave;
        }

        public static IPlottedWave Table_WaveInterfaces(this IChart chartIntf, int argIndex)
        {
            object dispatchResult = chartIntf.Internal_Table_WaveInterfaces(argIndex);
            return dispatchResult as SCH.IPlottedWave;
        }

        public static void Table_AddWave(this IChart chartIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            chartIntf.Table_AddWave(argWave_COM);
        }

        public static int Table_IndexOfWave(this IChart chartIntf, SCH.IPlottedWave argWave)
        {
            object argWave_COM = (object)argWave;
            int dispatchResult = chartIntf.Table_IndexOfWave(argWave_COM);
            return (int)dispatchResult;
        }

        public static int GetMaxYAxisPrecision(this IChart chartIntf, SCH.IPlot argPlot)
        {
            object argPlot_COM = (object)argPlot;
            int dispatchResult = chartIntf.GetMaxYAxisPrecision(argPlot_COM);
            return (int)dispatchResult;
        }

        /// <summary>
        /// The parameters line up in type with DetermineDefaultXValues: double minimum and maximum,
        /// int division count, TScaleMode, int log base. Values filled in there can be passed here,
        /// with the mode again sent as int.
        /// </summary>
        public static void SetXScale(this IChart chartIntf, double argnXMin, double argnXMax, int argnXDivisions, SCH.TScaleMode argnXScaleMode, int argLogBase)
        {
            int argnXScaleMode_COM = (int)argnXScaleMode;
            chartIntf.SetXScale(argnXMin, argnXMax, argnXDivisions, argnXScaleMode_COM, argLogBase);
        }

        /// <summary>
        /// The object result is narrowed to DXP.IRect and wrapped in a new DXP.Rect, so each call
        /// builds a fresh Rect. If the chart's result is not an IRect, the Rect constructor
        /// receives null.
        /// </summary>
        public static DXP.Rect GetClipRect(this IChart chartIntf, int argLeft, int argTop, int argRight, int argBottom, SCH.IPainter argPainter)
        {
            object argPainter_COM = (object)argPainter;
            object dispatchResult = chartIntf.Internal_GetClipRect(argLeft, argTop, argRight, argBottom, argPainter_COM);
            return new DXP.Rect(dispatchResult as DXP.IRect);
        }

        /// <summary>
        /// The copy comes back as IChart, or null if the chart returns something else.
        /// </summary>
        public static IChart Replicate(this IChart chartIntf)
        {
            object dispatchResult = chartIntf.Internal_Replicate();
            return dispatchResult as SCH.IChart;
        }

        /// <summary>
        /// Only the grid type needs conversion, to int. The label, unit string and X range pass
        /// through unchanged.
        /// </summary>
        public static void SV_FormatXAxis(this IChart chartIntf, string argXLabel, string argXUnitString, SCH.TSimViewGridType argGridType, double argMinX, double argMaxX)
        {
            int argGridType_COM = (int)argGridType;
            chartIntf.SV_FormatXAxis(argXLabel, argXUnitString, argGridType_COM, argMinX, argMaxX);
        }

        /// <summary>
        /// The pole/zero type is sent as int, and the int result comes back unchanged.
        /// </summary>
        public static int SV_NewPoleZeroRoot(this IChart chartIntf, string argWaveName, string argFindPlotName, double argReal, double argImag, SCH.TSimViewPZType argPZType, string argUnitStr)
        {
            int argPZType_COM = (int)argPZType;
            int dispatchResult = chartIntf.SV_NewPoleZeroRoot(argWaveName, argFindPlotName, argReal, argImag, argPZType_COM, argUnitStr);
            return (int)dispatchResult;
        }

        /// <summary>
        /// Looks up a plot by wave name rather than by wave object. The result is narrowed to IPlot
        /// or null, as with GetPlotByWave.
        /// </summary>
        public static IPlot SV_GetPlotByWaveName(this IChart chartIntf, string argWaveName)
        {
            object dispatchResult = chartIntf.Internal_SV_GetPlotByWaveName(argWaveName);
            return dispatchResult as SCH.IPlot;
        }

        /// <summary>
        /// The equation text and name are forwarded as given, with the data type sent as int. The
        /// new wave is narrowed to IPlottedWave.
        /// </summary>
        public static IPlottedWave AddEquationWave(this IChart chartIntf, string argEquation, string argWaveName, SCH.TDataType argDataType, bool argForceNewPlotFlag, bool argNewAxisFlag)
        {
            int argDataType_COM = (int)argDataType;
            object dispatchResult = chartIntf.Internal_AddEquationWave(argEquation, argWaveName, argDataType_COM, argForceNewPlotFlag, argNewAxisFlag);
            return dispatchResult as SCH.IPlottedWave;
        }

        /// <summary>
        /// Takes the wave to change together with its new equation, name and data type. The wave is
        /// widened to object and the type converted to int before the call.
        /// </summary>
        public static void UpdateEquationWave(this IChart chartIntf, SCH.IPlottedWave argEquationWave, string argNewEquation, string argNewWaveName, SCH.TDataType argNewDataType)
        {
            object argEquationWave_COM = (object)argEquationWave;
            int argNewDataType_COM = (int)argNewDataType;
            chartIntf.UpdateEquationWave(argEquationWave_COM, argNewEquation, argNewWaveName, argNewDataType_COM);
        }
    }
}
