/*
 * Reads a harness definition through late-bound COM calls: its ID string, an entry count, and each
 * entry as a string fetched by index.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHarnessDefinition
{
    [DispId(500818)]
    string DM_GetState_HarnessID();
    [DispId(500819)]
    int DM_GetState_EntryCount();
    [DispId(500820)]
    string DM_GetState_Entry(
		[In] int argIndex);
}
