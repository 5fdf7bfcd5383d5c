/*
 * Declares the COM dispatch surface of one plot axis, combining IAxis and IPrimitive with wave
 * membership, units, label text and Y scaling. Scaling is held as values plus Auto flags, set
 * through ScaleChange or ManualScaleChange and read back through ref parameters in GetScaleDetails
 * and GetYLimits. Waves are added, inserted and looked up as untyped objects, and removed by index
 * or by object.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPlotAxis : IAxis, IPrimitive
{
	/// <summary>
	/// To walk this axis's waves, read this count and then call Internal_GetProperty_WaveInterface
	/// for each index.
	/// </summary>
	[DispId(507755)]
	int GetProperty_WaveCount();

	[DispId(507756)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_WaveInterface(int argIndex);

	[DispId(507757)]
	string GetProperty_Units();

	[DispId(507758)]
	void SetProperty_Units(string argValue);

	[DispId(507759)]
	string GetProperty_AxisLabel();

	[DispId(507760)]
	void SetProperty_AxisLabel(string argValue);

	[DispId(507761)]
	int GetProperty_YDivisions();

	[DispId(507762)]
	void SetProperty_YDivisions(int argValue);

	[DispId(507763)]
	double GetProperty_YDivSize();

	[DispId(507764)]
	void SetProperty_YDivSize(double argValue);

	[DispId(507765)]
	double GetProperty_YOffset();

	[DispId(507766)]
	void SetProperty_YOffset(double argValue);

	/// <summary>
	/// There are four Auto flags, each with its own getter and setter, so units, Y min, Y max and
	/// division can be switched independently.
	/// </summary>
	[DispId(507767)]
	bool GetProperty_AutoUnits();

	[DispId(507768)]
	void SetProperty_AutoUnits(bool argValue);

	[DispId(507769)]
	bool GetProperty_AutoYMin();

	[DispId(507770)]
	void SetProperty_AutoYMin(bool argValue);

	[DispId(507771)]
	bool GetProperty_AutoYMax();

	[DispId(507772)]
	void SetProperty_AutoYMax(bool argValue);

	[DispId(507773)]
	bool GetProperty_AutoYDiv();

	[DispId(507774)]
	void SetProperty_AutoYDiv(bool argValue);

	/// <summary>
	/// AddWave returns an int. AddWave_1 and InsertWave_1 below each add a bool rescale flag and
	/// sit on their own DispIds.
	/// </summary>
	[DispId(507775)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int AddWave(object argWave);

	[DispId(507776)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void InsertWave(int argWaveIndex, object argWave);

	/// <summary>
	/// Removes a wave by index, unlike RemoveWaveIfOwned, which takes the wave object and returns
	/// bool.
	/// </summary>
	[DispId(507777)]
	void RemoveWave(int argWaveIndex);

	[DispId(507778)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int IndexOfWave(object argWave);

	[DispId(507779)]
	void InitAxis();

	[DispId(507780)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int AddWave_1(object argWave, bool argRescaleFlag);

	[DispId(507781)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void InsertWave_1(int argWaveIndex, object argWave, bool argRescaleFlag);

	/// <summary>
	/// Both values come back through ref parameters, so C# requires the caller's variables to be
	/// assigned before the call, even though the call writes to them.
	/// </summary>
	[DispId(507782)]
	void GetScaleDetails(ref double argMin, ref double argMax);

	[DispId(507783)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool RemoveWaveIfOwned(object argWave);

	[DispId(507784)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_Replicate();

	[DispId(507785)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	string GetLabelString(bool argShowWavesFlag, object argWave);

	[DispId(507786)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	string GetUnitsString(object argWave);

	/// <summary>
	/// ScaleChange takes a division count as an int, while ManualScaleChange takes a division size
	/// as a double plus three Auto flags.
	/// </summary>
	[DispId(507787)]
	void ScaleChange(double argMin, double argMax, int argDiv);

	[DispId(507788)]
	void RescaleToXLimits(double argMin, double argMax);

	[DispId(507789)]
	void ManualScaleChange(double argMin, double argMax, double argDivSize, bool argnAutoMinFlag, bool argnAutoMaxFlag, bool argnAutoDivFlag);

	/// <summary>
	/// Returns min, max and division count through three ref parameters, the last of them an int.
	/// </summary>
	[DispId(507790)]
	void GetYLimits(ref double argMin, ref double argMax, ref int argDiv);

	[DispId(507791)]
	void RescaleAxis();
}
