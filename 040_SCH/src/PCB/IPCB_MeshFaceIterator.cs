/*
 * Walks mesh faces: Internal_First starts the walk and Internal_Next continues it, both returning
 * untyped objects.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MeshFaceIterator {
      [DispId(510516), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_First();
      [DispId(510517), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_Next();
    }
}
