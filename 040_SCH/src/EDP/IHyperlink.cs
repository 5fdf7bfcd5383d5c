/*
 * Exposes a hyperlink as two late-bound string getters, one for its display text and one for its
 * URL.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHyperlink
{
    [DispId(525999)]
    string GetDisplayText();
    [DispId(525997)]
    string GetURL();
}
