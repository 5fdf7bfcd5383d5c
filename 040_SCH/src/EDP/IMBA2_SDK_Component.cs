/*
 * Extends the core SDK object with a component's integer ID and name, and with a hidden getter
 * that returns its part as an untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA2_SDK_Component : IMBA2_SDK_CoreObject
{
    [DispId(521864)]
    int GetComponentId();
    [DispId(521865)]
    string GetName();
    [DispId(521866)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetPart();
}
