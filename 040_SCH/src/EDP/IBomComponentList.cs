/*
 * Declares a dispatch list offering both a count with indexed access and an enumerator, each item
 * or enumerator returned untyped through hidden accessors.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBomComponentList
{
    [DispId(514987)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetEnumerator();

    [DispId(514988)]
    int GetCount();

    [DispId(514989)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem(int argIndex);
}
