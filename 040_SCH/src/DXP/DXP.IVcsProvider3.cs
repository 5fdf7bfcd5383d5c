/*
 * Extends IVcsProvider2 with one hidden method that returns an untyped object, so a reference of
 * this type also reaches GetMetadataPath.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVcsProvider3 : IVcsProvider2
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(6411)]
        object Internal_GetServiceFilenames();

    }
}
