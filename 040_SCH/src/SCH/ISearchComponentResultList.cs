using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISearchComponentResultList

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISearchComponentResultList : DXP.IInterfaceList
{

    /// <summary>
    /// Fetches a result by index; the range follows the count of the base DXP.IInterfaceList.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(514279)]
    object Internal_GetSearchComponentResult(
        [MarshalAs(UnmanagedType.I4)] [In] int argI);
}
}
