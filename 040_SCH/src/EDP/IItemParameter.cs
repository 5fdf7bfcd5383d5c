/*
 * Reads one item parameter as three separate strings: its name, its value and its unit.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IItemParameter
{
    [DispId(501693)]
    string GetState_Name();
    [DispId(501694)]
    string GetState_Value();
    [DispId(501695)]
    string GetState_Unit();
}
