/*
 * Pairs a hyperlink with a region, returning each as an untyped object from a hidden late-bound
 * getter, so the caller must cast each result to the interface it needs.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILocatedHyperlink
{
    [DispId(526016)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetHyperlink();
    [DispId(526019)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetRegion();
}
