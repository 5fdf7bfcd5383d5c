/*
 * Exposes one hidden dispatch call, GetSearchPaths. It takes a project and two further untyped
 * arguments and returns nothing, so any output must come through the objects that are passed in.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ModelOptions
{
    [DispId(505777)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetSearchPaths(object argProject, object argbsoluteSearchPaths, object argUnusedPaths);
}
