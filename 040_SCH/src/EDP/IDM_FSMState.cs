/*
 * Dispatch interface for an FSM state: unique ID, name, default flag, action text in VHDL and
 * Verilog forms. Outgoing transitions are read by index through a hidden getter returning object,
 * alongside DM_OutputTransitionCount.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDM_FSMState : IDMObject
{
    [DispId(510107)]
    string DM_UniqueId();

    [DispId(510108)]
    string DM_Name();

    [DispId(510109)]
    bool DM_IsDefault();

    [DispId(510110)]
    string DM_Action_VHDL();

    [DispId(510111)]
    string DM_Action_Verilog();

    [DispId(510112)]
    int DM_OutputTransitionCount();

    [DispId(510113)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_OutputTransition(int argIndex);
}
