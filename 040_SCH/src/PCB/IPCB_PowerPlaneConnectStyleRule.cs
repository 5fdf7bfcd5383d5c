/*
 * Power plane connect style rule: a hidden int plane connect style plus relief expansion,
 * conductor width, entry count and air gap, all as ints.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PowerPlaneConnectStyleRule : IPCB_Rule, IPCB_Primitive
{
    [DispId(506620)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PlaneConnectStyle();

    [DispId(506621)]
    int GetState_ReliefExpansion();

    /// <summary>
    /// All of this rule's accessors sit in one contiguous block from 506620 to 506629; the
    /// conductor width, entries and air gap are still read through _1-suffixed getters, while their
    /// setters and ReliefExpansion have no suffix.
    /// </summary>
    [DispId(506622)]
    int GetState_ReliefConductorWidth_1();

    [DispId(506623)]
    int GetState_ReliefEntries_1();

    [DispId(506624)]
    int GetState_ReliefAirGap_1();

    [DispId(506625)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PlaneConnectStyle(int argValue);

    [DispId(506626)]
    void SetState_ReliefExpansion(int argValue);

    [DispId(506627)]
    void SetState_ReliefConductorWidth(int argValue);

    [DispId(506628)]
    void SetState_ReliefEntries(int argValue);

    [DispId(506629)]
    void SetState_ReliefAirGap(int argValue);
}
