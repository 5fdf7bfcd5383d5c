using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChartCollection
    {
        // Description:  function to retrieve the editor/view used by the collection 	*
        [DispId(507353)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ServerWindow();

        // Description:  function to retrieve the graphical view associated with the collection *
        [DispId(507354)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_GraphicalView();

        /// <summary>
        /// Returns the view manager as an untyped object, so callers cast it to the interface they
        /// expect.
        /// </summary>
        [DispId(507356)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ViewManager();

        // Description:  flag to indicate that the whole data being displayed in the editor.  Initially set to false and is set to true once the NotifyViewManagerAboutEndOfTransaction is called. 
        [DispId(507357)]
        bool GetProperty_FullyLoaded();

        /// <summary>
        /// Setting this by hand marks the data as fully loaded without the end-of-transaction
        /// notification having arrived.
        /// </summary>
        [DispId(507358)]
        void SetProperty_FullyLoaded(bool argValue);

        // Description:  the name of the chart setup file 	*
        [DispId(507359)]
        string GetProperty_FileName();

        // Description:  waveform blend percentage.  Shade of colour a waveform is displayed on the screen when the parent chart is not active.  
        [DispId(507360)]
        int GetProperty_FilteredWavesBlend();

        /// <summary>
        /// Percentage value; it controls how strongly waves of inactive charts are shaded.
        /// </summary>
        [DispId(507361)]
        void SetProperty_FilteredWavesBlend(int argValue);

        // Description:  modified flag indicating that somehow the collection (or its charts) have been modified and should be saved.  Saved will occur when the Project file is saved  	*
        [DispId(507362)]
        bool GetProperty_Modified();

        /// <summary>
        /// Clearing this flag drops the pending save of the collection when the project file is
        /// saved.
        /// </summary>
        [DispId(507363)]
        void SetProperty_Modified(bool argValue);

        // Description:  restore initial settings before loading chart setups 	*
        [DispId(507364)]
        bool GetProperty_RestoreSetup();

        /// <summary>
        /// Read when chart setups are loaded, so set it before loading for it to take effect.
        /// </summary>
        [DispId(507365)]
        void SetProperty_RestoreSetup(bool argValue);

        // Description:  flag indicating that when someone tried to write setup file - file was locked *
        [DispId(507366)]
        bool GetProperty_SetupFileWritten();

        // Description:  name of the setup chart file 	*
        [DispId(507367)]
        string GetProperty_SetupFileName();

        // Description:  number of charts owned by the chart collection 	*
        [DispId(507368)]
        int GetProperty_ChartCount();

        // Description:  Gets access to an IChart2 interface reference pointed by argIndex 	*
        [DispId(507369)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_Chart(int argIndex);

        // Description:  Give the index number of the chart with the specified chart name 	*
        [DispId(507370)]
        int GetProperty_ChartIndexByName(string argName);

        // Description:  Name of the active chart in the editor 	*
        [DispId(507371)]
        string GetProperty_ActiveChartName();

        // Description:  Active chart 	*
        [DispId(507372)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ActiveChart();

        /// <summary>
        /// Takes an untyped chart object; it should be a chart owned by this collection for the
        /// active index to stay consistent.
        /// </summary>
        [DispId(507373)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetProperty_ActiveChart(object argValue);

        // Description:  index number of the active chart, in the chart collection 	*
        [DispId(507374)]
        int GetProperty_ActiveChartIndex();

        /// <summary>
        /// Index into the chart list, from 0 to ChartCount minus 1; the active chart name follows
        /// from this index.
        /// </summary>
        [DispId(507375)]
        void SetProperty_ActiveChartIndex(int argValue);

        // Description:  get total number of points in all the charts 	*
        [DispId(507376)]
        int GetProperty_TotalPointCount();

        // Description:  get chart index given chart pointer 	*
        [DispId(507377)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetProperty_ChartIndexByChart(object argChart);

        // Description:  get associated chart given name  *
        [DispId(507378)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ChartByName(string argName);

        // Description:  Save Chart setup to the project directory on close 	*
        [DispId(507379)]
        void Save_ChartSetups();

        // Description:  Remove chart setup and associated setup file from the project directory 	*
        [DispId(507380)]
        void Delete_ChartSetups(string argFileName);

        // Description:  Removes all charts from the collection        *
        [DispId(507381)]
        void ClearCharts();

        // Description:  Moves a chart or charts to a new position in the chart list. 	*
        [DispId(507382)]
        bool MoveChart(int argCharts, int argToIndex);

        // Description:  Set the specified chart to be the active chart in the editor (SimView) 	*
        [DispId(507383)]
        void SetActiveChartByName(string argName);

        // Description:  Create a new chart with specified parameters.    *
        [DispId(507384)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateNewChart(string argChartName, string argChartTitle, string argnXUnitStr, string argnXAxisLabel, bool argComplexFlag, int argScaleMode, int argChartType, int argView, int argChartIndex);

        // Description:  Setup the specified chart to be an FFT waveform chart 	*
        [DispId(507385)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ChartFFT_Create(object argChart);

        // Description:  Add data point to end of waveform in the specified chart 	*
        [DispId(507386)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddDataPointToChart(object argChart, object argWave, double argRealX, double argnImaginaryX, double argRealY, double argnImaginaryY);

        // Description:  Add the chart to the end of the charts list      *
        [DispId(507387)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int AddChart(object argChart);

        // Description:  Create a new chart with specified name and defaults for the rest of parameters	*
        [DispId(507388)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_NewChart(string argChartName);

        // Description:  Adds the chart with the specified name to the chart list	*
        [DispId(507389)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void InsertChart(int argChartIndex, object argChart);

        // Description:  Deletes chart number argChartIndex from the charts list 	*
        [DispId(507390)]
        void DeleteChart(int argChartIndex);

        // Description:  updates as yet not updated charts(e.g. those with setups which were not loaded)  	*
        [DispId(507391)]
        void UpdateAllCharts();

        // Description:  Sets the process to stop simulator executing process  	*
        [DispId(508268)]
        void SetProcessForStopSimulator(string argProcess);

        // Description:  Get the process to stop simulator executing process  	*
        [DispId(508269)]
        string GetProcessForStopSimulator();

        // Description:  Flushes and prepares state of everything that the Disp window holds	*
        [DispId(507213)]
        void SV_FlushWindow(bool argRestoreSetupFlag);

        // Description:  Notification from sim engine about end of the simulation results. The argument argInitialiseXY determined whether chart axis should be initialized to change the scale or not
        [DispId(507214)]
        void SV_DataComplete(bool argInitialiseXY, string argTabNameString);

        // Description:  Create new waveform chart and add it to the display window 	*
        [DispId(507215)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SV_CreateChart(string argChartName, int argChartType, int argVisiblePlotCount, bool argRestoreSetupFlag);

        // Description:  Create new FFT waveform chart using argchart as a reference chart and display it in the window.
        [DispId(507216)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SV_CreateFFT(object argChart);

        // Description:  Redraws simulator display to the specified printer DC with specified extents 	*
        [DispId(507217)]
        void SV_ReDrawToDC(uint argDC);

        // Description:  Requests max chart width in hmils 	*
        [DispId(507218)]
        int SV_ChartWidthInMils();

        // Description:  Requests max chart height in hmils 	*
        [DispId(507219)]
        int SV_ChartHeightInMils();

        // Description:  Requests max chart width in pixels 	*
        [DispId(507220)]
        int SV_ChartWidthInPixels();

        // Description:  Requests max chart height in pixels 	*
        [DispId(507221)]
        int SV_ChartHeightInPixels();
    }
}
