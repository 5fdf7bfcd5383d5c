/*
 * Declares a dispatch enumerator: MoveNext advances and returns a bool, Internal_GetCurrent
 * returns the current item untyped, and Reset rewinds.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBomComponentEnumerator
{
    [DispId(514984)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCurrent();

    [DispId(514985)]
    bool MoveNext();

    [DispId(514986)]
    void Reset();
}
