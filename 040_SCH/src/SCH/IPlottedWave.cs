/*
 * Declares the COM dispatch surface of a wave drawn on a plot, joining IWave and IPrimitive with
 * equation text, color, filtering and per-wave drawing state. Most state comes as get/set pairs,
 * so a caller can both read and reset it. Hidden members pass the wave label, source list and
 * replicas as untyped objects.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPlottedWave : IWave, IPrimitive
{
	[DispId(507725)]
	string GetProperty_EquationString();

	[DispId(507726)]
	void SetProperty_EquationString(string argValue);

	/// <summary>
	/// Color is carried as an int, and both the getter and the setter are hidden from IntelliSense.
	/// </summary>
	[DispId(507727)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetProperty_Color();

	[DispId(507728)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetProperty_Color(int argValue);

	[DispId(507729)]
	bool GetProperty_Filtered();

	[DispId(507730)]
	void SetProperty_Filtered(bool argValue);

	[DispId(507731)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_WaveLabel();

	/// <summary>
	/// These get/set pairs hold the last plotted point, the multi-trace flag, the last update index
	/// and time, and the running Y range, as int, bool and double values.
	/// </summary>
	[DispId(507732)]
	int GetProperty_PrimaryLastPlottedX();

	[DispId(507733)]
	void SetProperty_PrimaryLastPlottedX(int argValue);

	[DispId(507734)]
	int GetProperty_PrimaryLastPlottedY();

	[DispId(507735)]
	void SetProperty_PrimaryLastPlottedY(int argValue);

	[DispId(507736)]
	bool GetProperty_MultiTrace();

	[DispId(507737)]
	void SetProperty_MultiTrace(bool argValue);

	[DispId(507738)]
	int GetProperty_LastUpdateIndex();

	[DispId(507739)]
	void SetProperty_LastUpdateIndex(int argValue);

	[DispId(507740)]
	double GetProperty_LastUpdateTime();

	[DispId(507741)]
	void SetProperty_LastUpdateTime(double argValue);

	[DispId(507742)]
	double GetProperty_RunningYMin();

	[DispId(507743)]
	void SetProperty_RunningYMin(double argValue);

	[DispId(507744)]
	double GetProperty_RunningYMax();

	[DispId(507745)]
	void SetProperty_RunningYMax(double argValue);

	[DispId(507746)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_Replicate();

	[DispId(507747)]
	void CreateWaveFromRef();

	[DispId(507748)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void CreateSourceList(object argSourceList);

	[DispId(507749)]
	void SourceChange(string argOldName, string argNewName);

	/// <summary>
	/// Both navigation calls take an X value and an int direction. This one returns the next X as a
	/// double, and GetNextPoint returns a point index as an int.
	/// </summary>
	[DispId(507750)]
	double GetNextXVal(double argnXVal, int argDirection);

	[DispId(507751)]
	int GetNextPoint(double argnXVal, int argDirection);

	[DispId(507752)]
	void FormatWave();

	[DispId(507753)]
	void BackupColor();

	[DispId(507754)]
	void RestoreColor();
}
