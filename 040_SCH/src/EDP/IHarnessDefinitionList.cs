/*
 * Gives access to a set of harness definitions. A load call is declared beside a name, a count and
 * two hidden lookups, one by index and one by type string, each returning the definition as an
 * untyped object that the caller must cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHarnessDefinitionList
{
    [DispId(500821)]
    void DM_LoadHarnessDefinitions();
    [DispId(500822)]
    int DM_GetState_HarnessDefinitionCount();
    [DispId(500823)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_GetState_HarnessDefinition_ByIndex(
		[In] int argIndex);
    [DispId(500824)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_GetState_HarnessDefinition_ByType(
		[In] string argType);
    [DispId(500825)]
    string DM_GetState_Name();
}
