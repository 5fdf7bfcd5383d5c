/*
 * Extends the shared model properties with one hidden call, Internal_MeshPartIterator. It returns
 * an untyped object that the caller must cast before use.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ModelProperties_Generic : IPCB_ModelProperties_Base
{
    [DispId(510521)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_MeshPartIterator();
}
