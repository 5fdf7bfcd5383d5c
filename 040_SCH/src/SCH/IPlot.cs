/*
 * Declares the late-bound COM surface of a chart plot, a primitive that carries grid geometry,
 * axes, waves, title, legend and color state. Properties come as Property_ getters, with setters
 * for some, on consecutive DispIds from 507638 to 507713. Calls that return other plot objects are
 * hidden Internal_ methods typed as object, so the caller must cast or dispatch on what comes
 * back. Axis and wave objects also go in as plain object arguments.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// The same Guid appears on each interface declared alongside this one, so callers reach members by
/// DispId through IDispatch. Renumbering a DispId breaks any caller that is bound to the old
/// number.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPlot : IPrimitive
{
	/// <summary>
	/// The parent chart is hidden from IntelliSense and typed as object in both directions, so the
	/// getter and SetProperty_ParentChart pass the same untyped value.
	/// </summary>
	[DispId(507638)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_ParentChart();

	[DispId(507639)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetProperty_ParentChart(object argValue);

	[DispId(507640)]
	bool GetProperty_Visible();

	[DispId(507641)]
	void SetProperty_Visible(bool argValue);

	[DispId(507642)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_GridArea();

	[DispId(507643)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_GridLines_MajorX();

	[DispId(507644)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_GridLines_MajorY();

	[DispId(507645)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_GridLines_MinorX();

	[DispId(507646)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_GridLines_MinorY();

	/// <summary>
	/// Only top and bottom have setters. Left, right, width and height below can be read but not
	/// assigned through this contract.
	/// </summary>
	[DispId(507647)]
	int GetProperty_GridTop();

	[DispId(507648)]
	void SetProperty_GridTop(int argValue);

	[DispId(507649)]
	int GetProperty_GridBottom();

	[DispId(507650)]
	void SetProperty_GridBottom(int argValue);

	[DispId(507651)]
	int GetProperty_GridLeft();

	[DispId(507652)]
	int GetProperty_GridRight();

	[DispId(507653)]
	int GetProperty_GridWidth();

	[DispId(507654)]
	int GetProperty_GridHeight();

	[DispId(507655)]
	string GetProperty_Title();

	[DispId(507656)]
	void SetProperty_Title(string argValue);

	[DispId(507657)]
	bool GetProperty_XGrid();

	[DispId(507658)]
	void SetProperty_XGrid(bool argValue);

	[DispId(507659)]
	bool GetProperty_YGrid();

	[DispId(507660)]
	void SetProperty_YGrid(bool argValue);

	[DispId(507661)]
	bool GetProperty_MinorGrid();

	[DispId(507662)]
	void SetProperty_MinorGrid(bool argValue);

	/// <summary>
	/// Grid style is an unsigned 16-bit value, and no named codes for it are declared alongside.
	/// </summary>
	[DispId(507663)]
	ushort GetProperty_GridStyle();

	[DispId(507664)]
	void SetProperty_GridStyle(ushort argValue);

	[DispId(507665)]
	bool GetProperty_ScaledForFullView();

	[DispId(507666)]
	void SetProperty_ScaledForFullView(bool argValue);

	/// <summary>
	/// To walk the axes, read this count and then call Internal_GetProperty_AxisInterface for each
	/// index; this declaration sets no bound on that index.
	/// </summary>
	[DispId(507667)]
	int GetProperty_AxisCount();

	[DispId(507668)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_AxisInterface(int argIndex);

	/// <summary>
	/// The selection can also be set by position with SelectAxis or by wave with SelectAxisByWave.
	/// </summary>
	[DispId(507669)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_SelectedAxisInterface();

	[DispId(507670)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetProperty_SelectedAxisInterface(object argValue);

	/// <summary>
	/// This is a separate dispatch entry from Internal_GetFirstWave at DispId 507698, because the
	/// two are bound to different numbers.
	/// </summary>
	[DispId(507671)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_FirstWave();

	[DispId(507672)]
	int GetProperty_WaveCount();

	[DispId(507673)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_XAxis();

	[DispId(507674)]
	int GetProperty_CellularHeight();

	[DispId(507675)]
	void SetProperty_CellularHeight(int argValue);

	[DispId(507676)]
	int GetProperty_GridDivHeight();

	[DispId(507677)]
	void SetProperty_GridDivHeight(int argValue);

	[DispId(507678)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_WaveLegend();

	[DispId(507679)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_PlotTitle();

	[DispId(507680)]
	double GetProperty_CellularYMin();

	[DispId(507681)]
	void SetProperty_CellularYMin(double argValue);

	[DispId(507682)]
	double GetProperty_CellularYMax();

	[DispId(507683)]
	void SetProperty_CellularYMax(double argValue);

	[DispId(507684)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_SelectionButton();

	[DispId(507685)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_MeasurementCursorData();

	/// <summary>
	/// AddAxis and IndexOfAxis both take the axis as an untyped object, and Internal_NewAxis
	/// returns one the same way.
	/// </summary>
	[DispId(507686)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void AddAxis(object argnAxis);

	[DispId(507687)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_NewAxis();

	[DispId(507688)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int IndexOfAxis(object argnAxis);

	/// <summary>
	/// Takes no argument and reports its outcome as bool. RemoveWave, by contrast, takes its wave
	/// as an object.
	/// </summary>
	[DispId(507689)]
	bool RemoveSelectedAxis();

	[DispId(507690)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_Replicate();

	[DispId(507691)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool RemoveWave(object argWave);

	[DispId(507692)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetFullWaveList();

	/// <summary>
	/// The GetState_ members have no matching setters, so these values can only be read through
	/// this interface.
	/// </summary>
	[DispId(507693)]
	bool GetState_AllWavesHaveSameUnit();

	[DispId(507694)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetState_IsYUnitShowable(object argnActiveWave);

	[DispId(507695)]
	int GetState_MaxYUnitStrWidth();

	[DispId(507696)]
	int GetState_WaveLabelFieldWidth();

	[DispId(507697)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetAxisForWave(object argWave);

	[DispId(507698)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetFirstWave();

	/// <summary>
	/// None of the four color calls passes colors across the interface; each takes no arguments and
	/// returns nothing.
	/// </summary>
	[DispId(507699)]
	void BackupColors();

	[DispId(507700)]
	void RestoreColors();

	[DispId(507701)]
	void LightenColors();

	[DispId(507702)]
	void DarkenColors();

	[DispId(507703)]
	void SizePlot();

	[DispId(507704)]
	void VerifyYScaling();

	[DispId(507705)]
	void SetState_InitialGridY();

	[DispId(507706)]
	void AddEmptyAxis();

	/// <summary>
	/// Has the same name and parameters as IPlotAxis.RescaleToXLimits but a different DispId, so
	/// the plot-level and axis-level calls are separate dispatch entries.
	/// </summary>
	[DispId(507707)]
	void RescaleToXLimits(double argMin, double argMax);

	[DispId(507708)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void AddWaveToNewAxis(object argMovedWave);

	[DispId(507709)]
	void SelectAxis(int argnAxisIndex);

	[DispId(507710)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SelectAxisByWave(object argWave);

	/// <summary>
	/// Takes an axis as an untyped object plus two doubles and returns an int position.
	/// </summary>
	[DispId(507711)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int GetYPosition(object argPlotAxis, double argyPlot, double argyRange);

	[DispId(507712)]
	int GetState_RelativeYPosition(double argyPlot);

	[DispId(507713)]
	void GetState_YMinMax();
}
