/*
 * Extends both IBaseConfiguration and IDMObject with two hidden dispatch getters. One returns a
 * current revision and the other a release item, each as an untyped object the caller has to cast.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCBConfiguration : IBaseConfiguration, IDMObject
    {
        [DispId(501472)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_CurrentRevision();

        [DispId(501473)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_ReleaseItem();
    }
}
