namespace SCH;

using System.Runtime.InteropServices;
using System.ComponentModel;
using DXP;
/// <summary>
///this interface is used to provide access to the chart object in the Schematic spicelab.
///@see IPrimitive
///</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IChart : IPrimitive
{
    /// <summary>
    ///Gets parent schematic document,represented as pointer of IDispatch interface.
    ///</summary>
    [DispIdAttribute(507444)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_Parent();
    /// <summary>
    /// Every member carries an explicit DispId because the GUID on this interface is the standard
    /// IDispatch IID. Calls therefore bind late, by dispatch id, and each id must stay exactly as
    /// the host expects. Renumbering, reusing or swapping an id would silently route a call to a
    /// different host member. Members marked EditorBrowsable Never are only hidden from
    /// IntelliSense and remain callable.
    /// </summary>
    [DispIdAttribute(507445)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_Painter();
    [DispIdAttribute(507446)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_View();
    /// <summary>
    /// Name and Title are separate properties with their own getter and setter ids, so setting one
    /// does not change the other.
    /// </summary>
    [DispIdAttribute(507447)]
    string GetProperty_Name();
    [DispIdAttribute(507448)]
    void SetProperty_Name(string argValue);
    [DispIdAttribute(507449)]
    string GetProperty_Title();
    [DispIdAttribute(507450)]
    void SetProperty_Title(string argValue);
    [DispIdAttribute(507451)]
    bool GetProperty_ComplexY();
    [DispIdAttribute(507452)]
    void SetProperty_ComplexY(bool argValue);
    /// <summary>
    /// PlotCount is the exclusive upper bound for the argIndex of Internal_GetProperty_Plot and for
    /// the plot indexes taken by InsertPlot, MovePlot and SV_ShowWaveOnPlot.
    /// </summary>
    [DispIdAttribute(507453)]
    int GetProperty_PlotCount();
    [DispIdAttribute(507454)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_Plot(int argIndex);
    /// <summary>
    /// The plot is passed as a plain object, so any COM object crosses the boundary here. Matching
    /// it to a plot, and the result for an object that is not one, are decided by the host.
    /// </summary>
    [DispIdAttribute(507455)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetProperty_PlotIndexByPlot(object argPlot);
    [DispIdAttribute(507456)]
    int GetProperty_CursorCount();
    [DispIdAttribute(507457)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_CursorInterface(int argIndex);
    /// <summary>
    /// The cursor setter is indexed like its getter, so argIndex is expected to fall within the
    /// CursorCount range.
    /// </summary>
    [DispIdAttribute(507458)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_CursorInterface(int argIndex, object argCursor);
    [DispIdAttribute(507459)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_ActivePlot();
    [DispIdAttribute(507460)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_ActivePlot(object argValue);
    [DispIdAttribute(507461)]
    int GetProperty_ActivePlotIndex();
    [DispIdAttribute(507462)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_DocumentOptions();
    [DispIdAttribute(507463)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_ChartOptions();
    [DispIdAttribute(507464)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_ChartTitle();
    /// <summary>
    /// ChartType crosses as a raw int. Any value the host does not recognise is passed through here
    /// unchecked.
    /// </summary>
    [DispIdAttribute(507465)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_ChartType();
    [DispIdAttribute(507466)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_ChartType(int argValue);
    [DispIdAttribute(507467)]
    int GetProperty_VisiblePlots();
    [DispIdAttribute(507468)]
    void SetProperty_VisiblePlots(int argValue);
    [DispIdAttribute(507469)]
    int GetProperty_SourceWaveCount();
    [DispIdAttribute(507470)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_SourceWave(int argIndex);
    [DispIdAttribute(507471)]
    int GetProperty_SourceWaveIndexByName(string argName);
    [DispIdAttribute(507472)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_SourceWaveByName(string argName);
    [DispIdAttribute(507473)]
    int GetProperty_TopIndex();
    [DispIdAttribute(507474)]
    void SetProperty_TopIndex(int argValue);
    [DispIdAttribute(507475)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_TopPlot();
    [DispIdAttribute(507476)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_ActiveWave();
    /// <summary>
    ///This interface to get or set Wave in chart.
    ///</summary>
    /// <param name="argValue">
    ///This interface to get or set Wave in chart.
    ///</param>
    [DispIdAttribute(507477)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_ActiveWave(object argValue);
    [DispIdAttribute(507478)]
    int GetProperty_PlottedWaveCount();
    [DispIdAttribute(507479)]
    bool GetProperty_IsYComplex();
    [DispIdAttribute(507480)]
    string GetProperty_XAxisLabel();
    [DispIdAttribute(507481)]
    void SetProperty_XAxisLabel(string argValue);
    [DispIdAttribute(507482)]
    string GetProperty_XUnits();
    [DispIdAttribute(507483)]
    void SetProperty_XUnits(string argValue);
    [DispIdAttribute(507484)]
    double GetProperty_XMin();
    [DispIdAttribute(507485)]
    void SetProperty_XMin(double argValue);
    [DispIdAttribute(507486)]
    double GetProperty_XMax();
    [DispIdAttribute(507487)]
    void SetProperty_XMax(double argValue);
    [DispIdAttribute(507488)]
    double GetProperty_XDivSize();
    [DispIdAttribute(507489)]
    void SetProperty_XDivSize(double argValue);
    [DispIdAttribute(507490)]
    bool GetProperty_AutoXMin();
    [DispIdAttribute(507491)]
    void SetProperty_AutoXMin(bool argValue);
    [DispIdAttribute(507492)]
    bool GetProperty_AutoXMax();
    [DispIdAttribute(507493)]
    void SetProperty_AutoXMax(bool argValue);
    [DispIdAttribute(507494)]
    bool GetProperty_AutoXDiv();
    [DispIdAttribute(507495)]
    void SetProperty_AutoXDiv(bool argValue);
    /// <summary>
    /// The X and Y scale modes are plain ints. The same int form is passed to SetXScale and
    /// DetermineDefaultXValues, so all three must use one numbering.
    /// </summary>
    [DispIdAttribute(507496)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_XScaleMode();
    [DispIdAttribute(507497)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_XScaleMode(int argValue);
    /// <summary>
    /// LogScaleBase is a separate int from the scale mode. It is also passed separately to
    /// SetXScale and DetermineDefaultXValues.
    /// </summary>
    [DispIdAttribute(507498)]
    int GetProperty_LogScaleBase();
    [DispIdAttribute(507499)]
    void SetProperty_LogScaleBase(int argValue);
    [DispIdAttribute(507500)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_XDataType();
    [DispIdAttribute(507501)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_XDataType(int argValue);
    [DispIdAttribute(507502)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_YScaleMode();
    [DispIdAttribute(507503)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_YScaleMode(int argValue);
    [DispIdAttribute(507504)]
    bool GetProperty_DisplayMeasurements();
    [DispIdAttribute(507505)]
    void SetProperty_DisplayMeasurements(bool argValue);
    [DispIdAttribute(507506)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_DeltaItem();
    [DispIdAttribute(507507)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_DeltaItem(int argValue);
    [DispIdAttribute(507508)]
    int GetProperty_XDivisions();
    [DispIdAttribute(507509)]
    void SetProperty_XDivisions(int argValue);
    [DispIdAttribute(507510)]
    double GetProperty_XOffset();
    [DispIdAttribute(507511)]
    void SetProperty_XOffset(double argValue);
    [DispIdAttribute(507512)]
    bool GetProperty_FourierFlag();
    [DispIdAttribute(507513)]
    void SetProperty_FourierFlag(bool argValue);
    [DispIdAttribute(507514)]
    bool GetProperty_SimRunning();
    [DispIdAttribute(507515)]
    void SetProperty_SimRunning(bool argValue);
    [DispIdAttribute(507516)]
    bool GetProperty_RestoredFlag();
    [DispIdAttribute(507517)]
    void SetProperty_RestoredFlag(bool argValue);
    [DispIdAttribute(507518)]
    bool GetProperty_UseInitialXMinMax();
    [DispIdAttribute(507519)]
    void SetProperty_UseInitialXMinMax(bool argValue);
    [DispIdAttribute(507520)]
    bool GetProperty_InitializeXNeeded();
    [DispIdAttribute(507521)]
    void SetProperty_InitializeXNeeded(bool argValue);
    [DispIdAttribute(507522)]
    double GetProperty_CurrentXVal();
    [DispIdAttribute(507523)]
    void SetProperty_CurrentXVal(double argValue);
    [DispIdAttribute(507524)]
    bool GetProperty_UpdateFilteredStatus();
    [DispIdAttribute(507525)]
    void SetProperty_UpdateFilteredStatus(bool argValue);
    [DispIdAttribute(507526)]
    bool GetProperty_IsPrinting();
    [DispIdAttribute(507527)]
    void SetProperty_IsPrinting(bool argValue);
    [DispIdAttribute(507528)]
    bool GetProperty_IsMetafile();
    [DispIdAttribute(507529)]
    void SetProperty_IsMetafile(bool argValue);
    [DispIdAttribute(507530)]
    int GetProperty_ActiveCursorIndex();
    [DispIdAttribute(507531)]
    void SetProperty_ActiveCursorIndex(int argValue);
    [DispIdAttribute(507532)]
    bool GetProperty_AutoMargins();
    [DispIdAttribute(507533)]
    void SetProperty_AutoMargins(bool argValue);
    [DispIdAttribute(507534)]
    int GetProperty_LeftMargin();
    [DispIdAttribute(507535)]
    void SetProperty_LeftMargin(int argValue);
    [DispIdAttribute(507536)]
    int GetProperty_RightMargin();
    [DispIdAttribute(507537)]
    void SetProperty_RightMargin(int argValue);
    /// <summary>
    ///Gets the chart grid width.
    ///</summary>
    [DispIdAttribute(507538)]
    int GetProperty_GridWidth();
    /// <summary>
    ///Gets or sets grid division width.
    ///</summary>
    [DispIdAttribute(507539)]
    int GetProperty_GridDivWidth();
    [DispIdAttribute(507540)]
    void SetProperty_GridDivWidth(int argValue);
    /// <summary>
    ///Gets or sets grid left.
    ///</summary>
    [DispIdAttribute(507541)]
    int GetProperty_GridLeft();
    [DispIdAttribute(507542)]
    void SetProperty_GridLeft(int argValue);
    /// <summary>
    ///Gets or sets grid right.
    ///</summary>
    [DispIdAttribute(507543)]
    int GetProperty_GridRight();
    [DispIdAttribute(507544)]
    void SetProperty_GridRight(int argValue);
    [DispIdAttribute(507545)]
    bool GetProperty_IsXAxisInDefaultState();
    [DispIdAttribute(507546)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_PrimaryYDataType();
    [DispIdAttribute(507547)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_PrimaryYDataType(int argValue);
    [DispIdAttribute(507548)]
    int GetProperty_PlotsPerPrintedPage();
    [DispIdAttribute(507549)]
    void SetProperty_PlotsPerPrintedPage(int argValue);
    /// <summary>
    ///This interface to get or set AC_Rms.
    ///</summary>
    [DispIdAttribute(507550)]
    bool GetProperty_AcRms();
    [DispIdAttribute(507551)]
    void SetProperty_AcRms(bool argValue);
    /// <summary>
    ///This interface to get or set Average.
    ///</summary>
    [DispIdAttribute(507552)]
    bool GetProperty_Average();
    [DispIdAttribute(507553)]
    void SetProperty_Average(bool argValue);
    /// <summary>
    ///This interface to get or set BminusA.
    ///</summary>
    [DispIdAttribute(507554)]
    bool GetProperty_BminusA();
    [DispIdAttribute(507555)]
    void SetProperty_BminusA(bool argValue);
    /// <summary>
    ///This interface to get or set Frequency.
    ///</summary>
    [DispIdAttribute(507556)]
    bool GetProperty_Frequency();
    [DispIdAttribute(507557)]
    void SetProperty_Frequency(bool argValue);
    /// <summary>
    ///This interface to get or set Maximum.
    ///</summary>
    [DispIdAttribute(507558)]
    bool GetProperty_Maximum();
    [DispIdAttribute(507559)]
    void SetProperty_Maximum(bool argValue);
    /// <summary>
    ///This interface to get or set Minimum.
    ///</summary>
    [DispIdAttribute(507560)]
    bool GetProperty_Minimum();
    [DispIdAttribute(507561)]
    void SetProperty_Minimum(bool argValue);
    /// <summary>
    ///This interface to get or set RMS.
    ///</summary>
    [DispIdAttribute(507562)]
    bool GetProperty_RMS();
    [DispIdAttribute(507563)]
    void SetProperty_RMS(bool argValue);
    /// <summary>
    ///This interface to get or set XY.
    ///</summary>
    [DispIdAttribute(507564)]
    bool GetProperty_XY();
    [DispIdAttribute(507565)]
    void SetProperty_XY(bool argValue);
    /// <summary>
    /// Separate queries exist for cursors A and B. Each takes a plot object and returns whether
    /// that cursor's wave lies on that plot.
    /// </summary>
    [DispIdAttribute(507566)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetProperty_CursorAWaveOnPlot(object argPlot);
    [DispIdAttribute(507567)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetProperty_CursorBWaveOnPlot(object argPlot);
    /// <summary>
    ///This interface to clear active primitive.
    ///</summary>
    [DispIdAttribute(507568)]
    void ClearActivePrimitive();
    /// <summary>
    ///This interface to delete active primitive.
    ///</summary>
    [DispIdAttribute(507569)]
    void DeleteActivePrimitive();
    /// <summary>
    ///This interface to delete active wave.
    ///</summary>
    [DispIdAttribute(507570)]
    void DeleteActiveWave();
    [DispIdAttribute(507571)]
    void DeleteActivePlot();
    /// <summary>
    ///This interface to append new plot.
    ///</summary>
    /// <param name="argPlot">
    ///This is new plot.
    ///</param>
    [DispIdAttribute(507572)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int AddPlot(object argPlot);
    /// <summary>
    ///This interface to insert new plot.
    ///</summary>
    /// <param name="argPlotIndex">
    ///This is the index of plot which be inserted.
    ///</param>
    /// <param name="argPlot">
    ///This is new plot.
    ///</param>
    [DispIdAttribute(507573)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void InsertPlot(int argPlotIndex, object argPlot);
    /// <summary>
    /// RemovePlot takes the plot object, while DeletePlot-style calls act on the active plot. Pick
    /// the form that matches what the caller holds.
    /// </summary>
    [DispIdAttribute(507574)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemovePlot(object argPlot);
    /// <summary>
    ///This interface to move plot.
    ///</summary>
    /// <param name="argFromIndex">
    ///This is index of plot which be moved.
    ///</param>
    /// <param name="argToIndex">
    ///This is index of plot which be move to.
    ///</param>
    [DispIdAttribute(507575)]
    bool MovePlot(int argFromIndex, int argToIndex);
    /// <summary>
    ///This interface to clear plots.
    ///</summary>
    [DispIdAttribute(507576)]
    void ClearPlots();
    /// <summary>
    ///This interface to clear plots.
    ///</summary>
    /// <param name="argRemovePlot">
    ///This is flag to remove or not remove Plot.
    ///</param>
    [DispIdAttribute(507577)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ClearPlot([MarshalAs(UnmanagedType.Interface)] ref object argPlot, bool argRemovePlot);
    /// <summary>
    /// argPlotWidth is an int that travels together with the wave when a new plot is appended.
    /// </summary>
    [DispIdAttribute(507578)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AppendNewPlot(object argWave, int argPlotWidth);
    [DispIdAttribute(507579)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_InsertNewPlot(object argReferencePlot);
    /// <summary>
    ///This interface to update all plots.
    ///</summary>
    [DispIdAttribute(507580)]
    void UpdateAllPlots();
    /// <summary>
    ///This interface to update all plots.
    ///</summary>
    [DispIdAttribute(507581)]
    void UpdateAllPlots_1(int argPointIndex);
    /// <summary>
    ///This interface to size all plots.
    ///</summary>
    [DispIdAttribute(507582)]
    void SizeAllPlots();
    /// <summary>
    ///This interface to fit waveform.
    ///</summary>
    [DispIdAttribute(507583)]
    void FitWaveforms();
    [DispIdAttribute(507584)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ShowWave(object argWave, bool argForceNewPlotFlag, bool argNewAxisFlag, bool argKeepColorFlag);
    /// <summary>
    ///This interface to delete waveform.
    ///</summary>
    /// <param name="argWave">
    ///This is a wave be deleted.
    ///</param>
    [DispIdAttribute(507585)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DeleteWave([MarshalAs(UnmanagedType.Interface)] ref object argWave);
    [DispIdAttribute(507586)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HideWave(object argWave);
    /// <summary>
    /// argNewAxisFlag is passed by ref and acts as both input and output. Its value after the call
    /// may differ from the one passed in.
    /// </summary>
    [DispIdAttribute(507587)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool EditWave(ref bool argNewAxisFlag, object argWave);
    [DispIdAttribute(507588)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetPlotIndexByWave(object argWave);
    [DispIdAttribute(507589)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetPlotIndexByAxis(object argAxis);
    [DispIdAttribute(507590)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPlotByAxis(object argAxis);
    [DispIdAttribute(507591)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPlotByWave(object argWave);
    [DispIdAttribute(507592)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool MoveWave(object argWave, object argToPlot, object argToAxis, int argToIndex);
    [DispIdAttribute(507593)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddWaveToTargetPlot(object argMovedWave, object argTargetPlot, bool argNewAxisFlag, bool argRescaleFlag);
    /// <summary>
    /// Internal_AddAWave also reports argNewAxisFlag back through ref.
    /// </summary>
    [DispIdAttribute(507594)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddAWave(ref bool argNewAxisFlag);
    [DispIdAttribute(507595)]
    bool DefineNewWaveform(bool argNewPlotFlag);
    /// <summary>
    ///This interface to update filtered status of waves.
    ///</summary>
    [DispIdAttribute(507596)]
    void UpdateFilteredStatusOfWaves();
    [DispIdAttribute(507597)]
    void ChangeColors();
    [DispIdAttribute(507598)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetIdByWave(object argWave);
    [DispIdAttribute(507599)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetWaveById(int argnId);
    [DispIdAttribute(507600)]
    void DrawCursors();
    [DispIdAttribute(507601)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int IndexOfCursor(object argCursor);
    [DispIdAttribute(507602)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool PlotHasCursor(object argPlot);
    [DispIdAttribute(507603)]
    bool HasNegativeXValues();
    /// <summary>
    /// The first five arguments are ref outputs and may be overwritten: min, max, offset, division
    /// size and division count. The scale mode and log base are inputs. Seed the ref variables
    /// before calling, because COM ref passing sends their current values in.
    /// </summary>
    [DispIdAttribute(507604)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DetermineDefaultXValues(ref double argnXMin, ref double argnXMax, ref double argnXOffset, ref double argnXDivSize, ref int argnXDivisionCount, int argnXScaleMode, int argLogScaleBase);
    /// <summary>
    /// RescaleToXLimits is a separate call from setting XMin or XMax, so changing limits alone does
    /// not imply a rescale here.
    /// </summary>
    [DispIdAttribute(507605)]
    void RescaleToXLimits();
    [DispIdAttribute(507606)]
    void SetWaveFilteredStatusUpdateRequired();
    [DispIdAttribute(507607)]
    int GetState_XScaleFieldWidth();
    [DispIdAttribute(507608)]
    int GetState_YScaleFieldWidth();
    [DispIdAttribute(507609)]
    int GetState_WaveLabelFieldWidth();
    /// <summary>
    ///This interface to get max axis.
    ///</summary>
    [DispIdAttribute(507610)]
    int GetMaxXAxisPrecision();
    [DispIdAttribute(507611)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int AddSourceWave(object argWave);
    /// <summary>
    /// COM dispatch has no overloading, so the object-taking variant is exposed under a suffixed
    /// name. This one removes by index, DeleteSourceWave_1 removes by wave object.
    /// </summary>
    [DispIdAttribute(507612)]
    void DeleteSourceWave(int argIndex);
    [DispIdAttribute(507613)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DeleteSourceWave_1(object argWave);
    /// <summary>
    /// The X and Y complex flags fix the shape of the data a source wave accepts. SV_NewDataPoint
    /// always sends both real and imaginary parts for X and Y.
    /// </summary>
    [DispIdAttribute(507614)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNewSourceWave(string argWaveName, bool argnXComplexFlag, bool argYComplexFlag, string argYUnitStr);
    [DispIdAttribute(507615)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCompatibleWavesList(object argWaveList);
    [DispIdAttribute(507616)]
    int Table_WaveCount();
    [DispIdAttribute(507617)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Table_Waves(int argIndex);
    [DispIdAttribute(507618)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Table_WaveInterfaces(int argIndex);
    [DispIdAttribute(507619)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Table_AddWave(object argWave);
    [DispIdAttribute(507620)]
    void Table_RemoveWave(int argIndex);
    /// <summary>
    ///This interface to move waveform.
    ///</summary>
    [DispIdAttribute(507621)]
    bool Table_MoveWave(int argFromIndex, int argToIndex);
    /// <summary>
    ///This interface to get index to wave.
    ///</summary>
    /// <param name="argWave">
    ///This is wave.
    ///</param>
    [DispIdAttribute(507622)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Table_IndexOfWave(object argWave);
    [DispIdAttribute(507623)]
    void Table_ClearWaves();
    [DispIdAttribute(507624)]
    void InitializeWaveColors();
    [DispIdAttribute(507625)]
    bool NeedAxisRedraw(bool argnIncreasingFlag);
    [DispIdAttribute(507626)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetMaxYAxisPrecision(object argPlot);
    [DispIdAttribute(507627)]
    void SetState_XMinMax();
    [DispIdAttribute(507628)]
    void SetState_InitialGridX();
    [DispIdAttribute(507629)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetXScale(double argnXMin, double argnXMax, int argnXDivisions, int argnXScaleMode, int argLogBase);
    /// <summary>
    /// GetXPosition maps a plot-space X value to an integer position from a pixel width and an X
    /// range. The caller must supply a consistent range; how a zero range is handled is up to the
    /// host.
    /// </summary>
    [DispIdAttribute(507630)]
    int GetXPosition(double argxPlot, int argWidth, double argxRange);
    /// <summary>
    /// Print values are set as a height, width and offset in one call, separately from IsPrinting.
    /// </summary>
    [DispIdAttribute(507631)]
    void SetPrintValues(int argHeight, int argWidth, int argXOffset, int argYOffset);
    [DispIdAttribute(507632)]
    int GetStandardTopMargin();
    [DispIdAttribute(507633)]
    int GetCellularTopMargin();
    [DispIdAttribute(507634)]
    int GetTableTopMargin();
    [DispIdAttribute(507635)]
    int GetMaxAxisCount();
    /// <summary>
    /// Internal_GetClipRect returns the typed IRect rather than object, unlike most Internal_
    /// getters here.
    /// </summary>
    [DispIdAttribute(507636)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IRect Internal_GetClipRect(int argLeft, int argTop, int argRight, int argBottom, object argPainter);
    [DispIdAttribute(507637)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Replicate();
    /// <summary>
    ///This interface to update chart.
    ///</summary>
    [DispIdAttribute(507182)]
    void SV_UpdateChart();
    /// <summary>
    ///This interface to format x axis.
    ///</summary>
    /// <param name="argXLabel">
    ///This is x axis lable.
    ///</param>
    /// <param name="argMaxX">
    ///This is max of x.
    ///</param>
    /// <param name="argGridType">
    ///This is grid type.
    ///</param>
    /// <param name="argXUnitString">
    ///This is x axis unit string.
    ///</param>
    /// <param name="argMinX">
    ///This is min of x.
    ///</param>
    [DispIdAttribute(507183)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SV_FormatXAxis(string argXLabel, string argXUnitString, int argGridType, double argMinX, double argMaxX);
    /// <summary>
    ///This interface to format y axis.
    ///</summary>
    /// <param name="argYLabel">
    ///This is y axis lable.
    ///</param>
    /// <param name="argFindPlotWaveName">
    ///This is a name of wave.
    ///</param>
    [DispIdAttribute(507184)]
    void SV_FormatYAxis(string argFindPlotWaveName, string argYLabel);
    /// <summary>
    ///This interface to add a new waveform to chart.
    ///</summary>
    /// <param name="argnXComplexFlag">
    ///This is flag to show that 'wave' has X of complex number .
    ///</param>
    /// <param name="argHiddenFlag">
    ///This is in flag to hide or show this waveform plot in chart.
    ///</param>
    /// <param name="argYUnitStr">
    ///This is Y axis unit string.
    ///</param>
    /// <param name="argWaveName">
    ///This is name of wave.
    ///</param>
    /// <param name="argYComplexFlag">
    ///This is flag to show that 'wave' has Y of complex number .
    ///</param>
    /// <param name="argFindPlotWaveName">
    ///This is name of waveform to be added in new plot.
    ///</param>
    [DispIdAttribute(507185)]
    int SV_NewWaveform(string argWaveName, string argFindPlotWaveName, bool argHiddenFlag, bool argnXComplexFlag, bool argYComplexFlag, string argYUnitStr);
    /// <summary>
    /// A pole or zero root carries a single complex value, made of argReal and argImag, together
    /// with an int type code.
    /// </summary>
    [DispIdAttribute(507186)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int SV_NewPoleZeroRoot(string argWaveName, string argFindPlotName, double argReal, double argImag, int argPZType, string argUnitStr);
    /// <summary>
    ///This interface to add a new data point to wave.
    ///@param argRealX This is new data point.
    ///@param argImagX This is new data point.
    ///@param argRealY This is new data point.
    ///@param argImagY This is new data point.
    ///@param argWaveIndex This is the index number of the wave to which this
    ///point should be added.
    ///</summary>
    [DispIdAttribute(507187)]
    void SV_NewDataPoint(int argWaveIndex, double argRealX, double argImagX, double argRealY, double argImagY);
    /// <summary>
    /// Lookup is by wave name, the same name given to SV_NewWaveform, so names must be unique for
    /// this lookup to be unambiguous.
    /// </summary>
    [DispIdAttribute(507188)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_SV_GetPlotByWaveName(string argWaveName);
    /// <summary>
    ///This interface to show a Wave on plot.
    ///</summary>
    /// <param name="argWaveName">
    ///This is a name of a wave.
    ///</param>
    /// <param name="argPlotIndex">
    ///This is the index of pplot.
    ///</param>
    [DispIdAttribute(507189)]
    int SV_ShowWaveOnPlot(string argWaveName, int argPlotIndex);
    /// <summary>
    ///This interface to set FFT flag.
    ///</summary>
    /// <param name="argFourierFlag">
    ///This is FFT flag.
    ///</param>
    [DispIdAttribute(507190)]
    void SV_SetFourierFlag(bool argFourierFlag);
    /// <summary>
    /// The equation members use ids 510369 and 510370, which are outside the main block.
    /// argDataType is a raw int, as with the other type codes in this interface.
    /// </summary>
    [DispIdAttribute(510369)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddEquationWave(string argEquation, string argWaveName, int argDataType, bool argForceNewPlotFlag, bool argNewAxisFlag);
    /// <summary>
    /// UpdateEquationWave replaces the equation, the name and the data type together, so pass the
    /// current values for any field meant to stay unchanged.
    /// </summary>
    [DispIdAttribute(510370)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void UpdateEquationWave(object argEquationWave, string argNewEquation, string argNewWaveName, int argNewDataType);
}
