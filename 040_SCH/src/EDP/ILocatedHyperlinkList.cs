/*
 * Lists located hyperlinks by a count and an index, returning each entry as an untyped object from
 * a hidden getter that the caller must cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILocatedHyperlinkList
{
    [DispId(526022)]
    int GetCount();
    [DispId(526017)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetLocatedHyperlinkByIndex(
		[In] int argIndex);
}
