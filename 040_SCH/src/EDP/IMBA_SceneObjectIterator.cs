/*
 * Walks scene objects in two styles. Next hands back each item typed through an out parameter
 * along with a bool result. MoveNext with Internal_GetCurrent follows the enumerator pattern and
 * yields the item as object. Internal_ToArrayList also returns its result untyped.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SceneObjectIterator
{
    [global::System.Runtime.InteropServices.DispId(520452)]
    void Reset();

    [global::System.Runtime.InteropServices.DispId(520453)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    bool Next(out IMBA_SceneObjectDataModel argItem);

    [global::System.Runtime.InteropServices.DispId(520454)]
    bool MoveNext();

    [global::System.Runtime.InteropServices.DispId(520455)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetCurrent();

    [global::System.Runtime.InteropServices.DispId(520456)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_ToArrayList();
}
