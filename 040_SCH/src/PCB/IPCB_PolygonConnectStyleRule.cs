/*
 * Rule for polygon connect style: a connect style and relief angle passed as hidden int codes,
 * plus a relief conductor width, an entry count and an air gap as ints.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PolygonConnectStyleRule : IPCB_Rule, IPCB_Primitive
{
    [DispId(506630)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ConnectStyle();

    /// <summary>
    /// The relief getters carry a _1 suffix but their setters do not, so reading and writing the
    /// same setting use differently named members, and the air-gap pair sits in a separate DispId
    /// range from 510169.
    /// </summary>
    [DispId(506631)]
    int GetState_ReliefConductorWidth_1();

    [DispId(506632)]
    int GetState_ReliefEntries_1();

    [DispId(506633)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PolygonReliefAngle();

    [DispId(506634)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ConnectStyle(int argValue);

    [DispId(506635)]
    void SetState_ReliefConductorWidth(int argValue);

    [DispId(506636)]
    void SetState_ReliefEntries(int argValue);

    [DispId(506637)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PolygonReliefAngle(int argValue);

    [DispId(510169)]
    int GetState_ReliefAirGap_1();

    [DispId(510170)]
    void SetState_ReliefAirGap(int argValue);
}
