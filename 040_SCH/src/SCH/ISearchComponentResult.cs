using System;
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISearchComponentResult

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISearchComponentResult
{

    /// <summary>
    /// Returns the component data as an untyped object for the caller to cast.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(514268)]
    object Internal_ComponentData();

    [DispId(514269)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String LibraryGUID();
}
}
