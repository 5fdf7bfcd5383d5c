/*
 * Adds canvas handling and hyperlink exchange to a generated page metafile, with calls to open and
 * close a canvas, a hidden canvas-handle getter, and a hyperlink list that is read and written as
 * an untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeneratedPageMetafileCanvas : IGeneratedPageMetafile2, IGeneratedPageMetafile
{
    [DispId(526672)]
    void CloseCanvas();
    [DispId(526673)]
    void OpenCanvas();
    [DispId(526671)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetCanvasHandle();
    [DispId(526699)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetHyperlinkList();
    /// <summary>
    /// The list is typed as object, so it travels as a VARIANT and no compile-time check ties it to
    /// a particular list interface.
    /// </summary>
    [DispId(526700)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetHyperlinkList(
		[In] object argHyperlinkList);
}
