/*
 * Declares a dispatch interface for a release outcome: a released-item count, indexed access
 * returning untyped objects, and a zip file name.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IAutomaticReleaseResult
{
    [DispId(522710)]
    int GetReleasedItemCount();

    [DispId(522711)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetReleasedItem(int argIndex);

    [DispId(523254)]
    string GetZipFileName();
}
