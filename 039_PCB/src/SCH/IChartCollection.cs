namespace SCH
{
	/// <remarks>
	/// This interface defines the methods associated with charts.
	/// </remarks>
	public interface IChartCollection
	{
		/// <remarks>
		/// Retrieves the parent interface (Server Document) Object.
		/// </remarks>
		object Internal_GetProperty_ServerWindow();
		/// <remarks>
		/// Retrieves the Server Document Graphical View Interface Object.
		/// <br>Parallel to ActiveDocument property.
		/// </remarks>
		object Internal_GetProperty_GraphicalView();
		/// <remarks>
		/// Retrieves the Server Document View Manager Object.
		/// </remarks>
		object Internal_GetProperty_ViewManager();
		object Internal_GetProperty_Chart(int argIndex);
		object Internal_GetProperty_ActiveChart();
		void SetProperty_ActiveChart(object argValue);
		int GetProperty_ChartIndexByChart(object argChart);
		/// <remarks>
		/// Gets the Chart that has the specified designator.
		/// </remarks>
		object Internal_GetProperty_ChartByName(string argName);
		object Internal_CreateNewChart(string argChartName, string argChartTitle, string argnXUnitStr, string argnXAxisLabel, bool argComplexFlag, int argScaleModeVal, int argChartTypeVal, int argViewVal, int argChartIndex);
		/// <summary>
		///  This method automatically determines the type of source data and creates an associated FFT chart in the workspace.
		/// </summary>
		/// <remarks>
		/// for creating new document and adding
		/// </remarks>
		object Internal_ChartFFT_Create(object argChart);
		void AddDataPointToChart(object argChart, object argWave, double argRealX, double argnImaginaryX, double argRealY, double argnImaginaryY);
		/// <remarks>
		/// Adds the designated chart to this collection
		/// </remarks>
		int AddChart(object argChart);
		object Internal_NewChart(string argChartName);
		void InsertChart(int argChartIndex, object argChart);
		/// <summary>
		///  Create a new chart graph in the workspace for the Sim Panels.
		/// </summary>
		/// <remarks>
		/// for Simulation View
		/// </remarks>
		object Internal_SV_CreateChart(string argChartName, int argChartTypeVal, int argVisiblePlotCount, bool argRestoreSetupFlag);
		/// <summary>
		///  This method automatically determines the type of source data contained in this chart and creates an associated FFT chart in the workspace.
		/// </summary>
		/// <remarks>
		/// for Simulation View
		/// </remarks>
		object Internal_SV_CreateFFT(object argChart);
	}
	/// <summary>
	/// Converts chart arguments and results between IChart and the untyped host interface; every
	/// returned chart comes through an "as" cast and can be null.
	/// </summary>
	public static class IChartCollectionHelper
	{
		/// <remarks>
		/// Retrieves the parent interface (Server Document) Object.
		/// </remarks>
		public static ISDFDocument GetProperty_ServerWindow(this IChartCollection chartcollectionIntf)
		{
			object retObj = chartcollectionIntf.Internal_GetProperty_ServerWindow();
			return retObj as ISDFDocument;
		}

		/// <remarks>
		/// Retrieves the Server Document Graphical View Interface Object.
		/// <br>Parallel to ActiveDocument property.
		/// </remarks>
		public static ISDFGraphicalView GetProperty_GraphicalView(this IChartCollection chartcollectionIntf)
		{
			object retObj = chartcollectionIntf.Internal_GetProperty_GraphicalView();
			return retObj as ISDFGraphicalView;
		}

		/// <remarks>
		/// Retrieves the Server Document View Manager Object.
		/// </remarks>
		public static IViewManager GetProperty_ViewManager(this IChartCollection chartcollectionIntf)
		{
			object retObj = chartcollectionIntf.Internal_GetProperty_ViewManager();
			return retObj as IViewManager;
		}

		public static IChart GetProperty_Chart(this IChartCollection chartcollectionIntf, int argIndex)
		{
			// No bounds check here; an invalid index gives whatever the host returns, which then
			// becomes null.
			object retObj = chartcollectionIntf.Internal_GetProperty_Chart(argIndex);
			return retObj as IChart;
		}

		public static IChart GetProperty_ActiveChart(this IChartCollection chartcollectionIntf)
		{
			object retObj = chartcollectionIntf.Internal_GetProperty_ActiveChart();
			return retObj as IChart;
		}

		public static void SetProperty_ActiveChart(this IChartCollection chartcollectionIntf, IChart argValue)
		{
			// The chart is passed as an object reference; a chart from another collection is not
			// checked here.
			object argValueObj = argValue;
			chartcollectionIntf.SetProperty_ActiveChart(argValueObj);
		}

		public static int GetProperty_ChartIndexByChart(this IChartCollection chartcollectionIntf, IChart argChart)
		{
			object argChartObj = argChart;
			// The index is returned as the host reports it, so any "not found" value is the
			// host's.
			int retVal = chartcollectionIntf.GetProperty_ChartIndexByChart(argChartObj);
			return retVal;
		}

		/// <remarks>
		/// Gets the Chart that has the specified designator.
		/// </remarks>
		public static IChart GetProperty_ChartByName(this IChartCollection chartcollectionIntf, string argName)
		{
			object retObj = chartcollectionIntf.Internal_GetProperty_ChartByName(argName);
			return retObj as IChart;
		}

		public static IChart CreateNewChart(this IChartCollection chartcollectionIntf, string argChartName, string argChartTitle, string argnXUnitStr, string argnXAxisLabel, bool argComplexFlag, TScaleMode argScaleMode, TSimViewChartType argChartType, TChartView argView, int argChartIndex)
		{
			// The three enumerations are sent as integer ordinals, in the same order as the host
			// parameters, so reordering the arguments changes their meaning silently.
			int argScaleModeInt = (int) argScaleMode;
			int argChartTypeInt = (int) argChartType;
			int argViewInt = (int) argView;
			object retObj = chartcollectionIntf.Internal_CreateNewChart(argChartName, argChartTitle, argnXUnitStr, argnXAxisLabel, argComplexFlag, argScaleModeInt, argChartTypeInt, argViewInt, argChartIndex);
			return retObj as IChart;
		}

		/// <summary>
		///  This method automatically determines the type of source data and creates an associated FFT chart in the workspace.
		/// </summary>
		/// <remarks>
		/// for creating new document and adding
		/// </remarks>
		public static IChart ChartFFT_Create(this IChartCollection chartcollectionIntf, IChart argChart)
		{
			object argChartObj = argChart;
			// Returns the new FFT chart, or null when the host creates none.
			object retObj = chartcollectionIntf.Internal_ChartFFT_Create(argChartObj);
			return retObj as IChart;
		}

		public static void AddDataPointToChart(this IChartCollection chartcollectionIntf, IChart argChart, ISourceWave argWave, double argRealX, double argnImaginaryX, double argRealY, double argnImaginaryY)
		{
			object argChartObj = argChart;
			object argWaveObj = argWave;
			// Real and imaginary parts are passed separately for both X and Y; real data uses zero
			// imaginary parts.
			chartcollectionIntf.AddDataPointToChart(argChartObj, argWaveObj, argRealX, argnImaginaryX, argRealY, argnImaginaryY);
		}

		/// <remarks>
		/// Adds the designated chart to this collection
		/// </remarks>
		public static int AddChart(this IChartCollection chartcollectionIntf, IChart argChart)
		{
			object argChartObj = argChart;
			// The returned integer is the host's result for the added chart, passed straight
			// through.
			int retVal = chartcollectionIntf.AddChart(argChartObj);
			return retVal;
		}

		public static IChart NewChart(this IChartCollection chartcollectionIntf, string argChartName)
		{
			object retObj = chartcollectionIntf.Internal_NewChart(argChartName);
			return retObj as IChart;
		}

		public static void InsertChart(this IChartCollection chartcollectionIntf, int argChartIndex, IChart argChart)
		{
			object argChartObj = argChart;
			// Index and chart are swapped relative to the host signature; the wrapper keeps this
			// order.
			chartcollectionIntf.InsertChart(argChartIndex, argChartObj);
		}

		/// <summary>
		///  Create a new chart graph in the workspace for the Sim Panels.
		/// </summary>
		/// <remarks>
		/// for Simulation View
		/// </remarks>
		public static IChart SV_CreateChart(this IChartCollection chartcollectionIntf, string argChartName, TSimViewChartType argChartType, int argVisiblePlotCount, bool argRestoreSetupFlag)
		{
			// Only the chart type is converted; the plot count and restore flag pass straight
			// through.
			int argChartTypeInt = (int) argChartType;
			object retObj = chartcollectionIntf.Internal_SV_CreateChart(argChartName, argChartTypeInt, argVisiblePlotCount, argRestoreSetupFlag);
			return retObj as IChart;
		}

		/// <summary>
		///  This method automatically determines the type of source data contained in this chart and creates an associated FFT chart in the workspace.
		/// </summary>
		/// <remarks>
		/// for Simulation View
		/// </remarks>
		public static IChart SV_CreateFFT(this IChartCollection chartcollectionIntf, IChart argChart)
		{
			object argChartObj = argChart;
			object retObj = chartcollectionIntf.Internal_SV_CreateFFT(argChartObj);
			return retObj as IChart;
		}
	}
}
