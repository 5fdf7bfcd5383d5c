/*
 * Adds four independent boolean filters to a drill table item: pads, vias, plated and non-plated.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_DrillTable : IDraftsman_DocumentItem
{
	/// <summary>
	/// Each flag has its own getter and setter, so changing several filters takes several separate
	/// calls.
	/// </summary>
	[DispId(527171)]
	bool GetState_ShowPads();

	[DispId(527169)]
	void SetState_ShowPads(bool argValue);

	[DispId(527120)]
	bool GetState_ShowVias();

	[DispId(527158)]
	void SetState_ShowVias(bool argValue);

	[DispId(527226)]
	bool GetState_ShowPlated();

	[DispId(527248)]
	void SetState_ShowPlated(bool argValue);

	[DispId(527203)]
	bool GetState_ShowNonPlated();

	[DispId(527184)]
	void SetState_ShowNonPlated(bool argValue);
}
