/*
 * Declares value types and a late-bound COM interface for the host: two plain structs, copied
 * whole on assignment, and IConfigMouseAction, whose members the host reaches by dispatch id.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using DXP;

// Moved from melnotro.cs, whose other declarations repeat 040 and are left out of the build.
namespace DXP
{
/// <summary>
/// ProcessID is text, like the two name fields, not a number.
/// </summary>
public struct TFileOwnershipDetails
{
	public string ComputerName;
	public string UserName;
	public string ProcessID;
}

public struct TPercentState
{
	public int CurrentPercentCount;
	public int TotalPercentCount;
	public int OldPercent;
	public bool Marquee;
}

/// <summary>
/// The GUID is IID_IDispatch and the interface is dispatch-only, so each call binds by DispId:
/// changing a DispId changes which host member is reached, while reordering members does not.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IConfigMouseAction
{
	/// <summary>
	/// Never-browsable members only drop out of editor completion and stay callable; kind and
	/// button action travel as plain ints.
	/// </summary>
	[DispId(510395), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_Kind();
	[DispId(510396)]
	string GetState_Description();
	[DispId(510397)]
	int GetState_Index();
	[DispId(510398)]
	bool GetState_CtrlKeyPressed();
	[DispId(510399)]
	bool GetState_ShiftKeyPressed();
	[DispId(510400)]
	bool GetState_AltKeyPressed();
	[DispId(510401), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_MouseButtonAction();
	[DispId(510402), EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Kind([In] int argValue);
	[DispId(510403)]
	void SetState_Description([In] string argValue);
	[DispId(510404)]
	void SetState_Index([In] int argValue);
	[DispId(510405)]
	void SetState_CtrlKeyPressed([In] bool argValue);
	[DispId(510406)]
	void SetState_ShiftKeyPressed([In] bool argValue);
	[DispId(510407)]
	void SetState_AltKeyPressed([In] bool argValue);
	[DispId(510408), EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_MouseButtonAction([In] int argValue);
	[DispId(510409)]
	void SetState_Default();
	[DispId(510410), EditorBrowsable(EditorBrowsableState.Never)]
	void Import_FromOptionsReader([In] object argOptionsReader);
	[DispId(510411), EditorBrowsable(EditorBrowsableState.Never)]
	void Export_ToOptionsWriter([In] object argOptionsWriter);
}
}
