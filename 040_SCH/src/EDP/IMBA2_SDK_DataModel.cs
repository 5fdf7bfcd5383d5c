/*
 * Extends the core SDK object with hidden getters for parts and mates, each returned as an untyped
 * object. Calls bind by DispId, so these values, not the order of declaration, must match the
 * server.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA2_SDK_DataModel : IMBA2_SDK_CoreObject
{
    [DispId(521787)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetParts();
    [DispId(521758)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetMates();
}
