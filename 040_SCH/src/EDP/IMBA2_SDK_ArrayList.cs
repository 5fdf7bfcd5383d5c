/*
 * Provides a minimal read-only list: a count and a hidden indexed getter that returns each item as
 * an untyped object for the caller to cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA2_SDK_ArrayList
{
    [DispId(521698)]
    int GetCount();
    [DispId(521699)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetItems(
		[In] int argIndex);
}
