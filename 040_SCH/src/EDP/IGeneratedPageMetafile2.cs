/*
 * Adds one late-bound call to the page metafile contract, bound by DispId through IDispatch, that
 * returns the metafile handle as an untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeneratedPageMetafile2 : IGeneratedPageMetafile
{
    [DispId(507993)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetMetafileHandle();
}
