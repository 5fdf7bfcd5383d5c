/*
 * Declares a one-method dispatch interface whose GetMetadataPath call is routed by DispId 5270 and
 * returns a string.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVcsProvider2
    {
        [DispId(5270)]
        string GetMetadataPath();
    }
}
