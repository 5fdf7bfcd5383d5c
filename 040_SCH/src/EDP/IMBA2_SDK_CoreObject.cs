/*
 * Serves as the base of IMBA2_SDK_Component and IMBA2_SDK_DataModel, exposing a hidden integer
 * object-kind code and a document as an untyped object. Both are reached late-bound by DispId.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA2_SDK_CoreObject
{
    [DispId(521692)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetObjectKind();
    [DispId(521693)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetDocument();
}
