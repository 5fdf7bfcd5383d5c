/*
 * Typed wrappers over IChartCollection's untyped members. Each getter or factory takes an object
 * from an Internal_ call and casts it with as to the chart, document, view or manager interface.
 * Each setter or adder first widens its typed arguments to object and its enum arguments to int,
 * then calls the interface's own member. A new wrapper should follow the same pattern so the call
 * binds to the interface member rather than recursing into the extension.
 */
using DXP;

namespace SCH
{
    public static class IChartCollectionHelper
    {
        public static ISDFDocument GetProperty_ServerWindow(this IChartCollection chartcollectionIntf)
        {
            return chartcollectionIntf.Internal_GetProperty_ServerWindow() as ISDFDocument;
        }

        public static ISDFGraphicalView GetProperty_GraphicalView(this IChartCollection chartcollectionIntf)
        {
            return chartcollectionIntf.Internal_GetProperty_GraphicalView() as ISDFGraphicalView;
        }

        public static IViewManager GetProperty_ViewManager(this IChartCollection chartcollectionIntf)
        {
            return chartcollectionIntf.Internal_GetProperty_ViewManager() as IViewManager;
        }

        /// <summary>
        /// The index is passed through unchanged, and any range check belongs to the collection. An
        /// item that is not an IChart comes back as null.
        /// </summary>
        public static IChart GetProperty_Chart(this IChartCollection chartcollectionIntf, int argIndex)
        {
            return chartcollectionIntf.Internal_GetProperty_Chart(argIndex) as IChart;
        }

        public static IChart GetProperty_ActiveChart(this IChartCollection chartcollectionIntf)
        {
            return chartcollectionIntf.Internal_GetProperty_ActiveChart() as IChart;
        }

        public static void SetProperty_ActiveChart(this IChartCollection chartcollectionIntf, IChart argValue)
        {
            object argValueIntf = argValue;
            // Widening to object selects the interface's object-taking member, and a null chart is
            // passed on as null.
            chartcollectionIntf.SetProperty_ActiveChart(argValueIntf);
        }

        public static int GetProperty_ChartIndexByChart(this IChartCollection chartcollectionIntf, IChart argChart)
        {
            object argChartIntf = argChart;
            return chartcollectionIntf.GetProperty_ChartIndexByChart(argChartIntf);
        }

        public static IChart GetProperty_ChartByName(this IChartCollection chartcollectionIntf, string argName)
        {
            return chartcollectionIntf.Internal_GetProperty_ChartByName(argName) as IChart;
        }

        public static IChart CreateNewChart(this IChartCollection chartcollectionIntf, string argChartName, string argChartTitle, string argnXUnitStr, string argnXAxisLabel, bool argComplexFlag, TScaleMode argScaleMode, TSimViewChartType argChartType, TChartView argView, int argChartIndex)
        {
            // Each of the three enums is cast to its underlying integer without a range check, so
            // a value with no named member still reaches the collection.
            int argScaleModeInt = (int)argScaleMode;
            int argChartTypeInt = (int)argChartType;
            int argViewInt = (int)argView;
            return chartcollectionIntf.Internal_CreateNewChart(argChartName, argChartTitle, argnXUnitStr, argnXAxisLabel, argComplexFlag, argScaleModeInt, argChartTypeInt, argViewInt, argChartIndex) as IChart;
        }

        public static IChart ChartFFT_Create(this IChartCollection chartcollectionIntf, IChart argChart)
        {
            object argChartIntf = argChart;
            return chartcollectionIntf.Internal_ChartFFT_Create(argChartIntf) as IChart;
        }

        public static void AddDataPointToChart(this IChartCollection chartcollectionIntf, IChart argChart, ISourceWave argWave, double argRealX, double argnImaginaryX, double argRealY, double argnImaginaryY)
        {
            object argChartIntf = argChart;
            object argWaveIntf = argWave;
            // The four doubles are forwarded in the order real X, imaginary X, real Y, imaginary
            // Y. Swapping them here would scramble the point without any error.
            chartcollectionIntf.AddDataPointToChart(argChartIntf, argWaveIntf, argRealX, argnImaginaryX, argRealY, argnImaginaryY);
        }

        public static int AddChart(this IChartCollection chartcollectionIntf, IChart argChart)
        {
            object argChartIntf = argChart;
            // Returns the integer the collection reports for the added chart, unchanged.
            return chartcollectionIntf.AddChart(argChartIntf);
        }

        public static IChart NewChart(this IChartCollection chartcollectionIntf, string argChartName)
        {
            return chartcollectionIntf.Internal_NewChart(argChartName) as IChart;
        }

        public static void InsertChart(this IChartCollection chartcollectionIntf, int argChartIndex, IChart argChart)
        {
            object argChartIntf = argChart;
            // Unlike the other methods, the index comes first and the chart second, matching the
            // interface member.
            chartcollectionIntf.InsertChart(argChartIndex, argChartIntf);
        }

        public static IChart SV_CreateChart(this IChartCollection chartcollectionIntf, string argChartName, TSimViewChartType argChartType, int argVisiblePlotCount, bool argRestoreSetupFlag)
        {
            // Only the chart type is converted to int; argVisiblePlotCount and argRestoreSetupFlag
            // pass through untouched.
            int argChartTypeInt = (int)argChartType;
            return chartcollectionIntf.Internal_SV_CreateChart(argChartName, argChartTypeInt, argVisiblePlotCount, argRestoreSetupFlag) as IChart;
        }

        public static IChart SV_CreateFFT(this IChartCollection chartcollectionIntf, IChart argChart)
        {
            object argChartIntf = argChart;
            return chartcollectionIntf.Internal_SV_CreateFFT(argChartIntf) as IChart;
        }

    }
}
