/*
 * Adds one hidden dispatch call to the embedded-object interface. It returns the mesh items as an
 * untyped object that the caller must cast.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MeshObject : IEmbeddedObject
{
    [DispId(525937)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetMeshItems();
}
