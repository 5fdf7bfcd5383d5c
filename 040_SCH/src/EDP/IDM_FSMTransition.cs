/*
 * Dispatch interface for an FSM transition that names its endpoints in two ways. DM_FromStateID
 * and DM_ToStateID return state ID strings, while the hidden Internal_DM_FromState and
 * Internal_DM_ToState return untyped state objects. The condition text comes in separate VHDL and
 * Verilog forms.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDM_FSMTransition : IDMObject
{
    [DispId(510114)]
    string DM_UniqueId();

    [DispId(510115)]
    string DM_FromStateID();

    [DispId(510116)]
    string DM_ToStateID();

    [DispId(510117)]
    string DM_Condition_VHDL();

    [DispId(510118)]
    string DM_Condition_Verilog();

    [DispId(510119)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_FromState();

    [DispId(510120)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_ToState();
}
