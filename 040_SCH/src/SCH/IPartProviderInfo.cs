/*
 * Declares read-only provider information: name and GUID strings, plus a hidden int source type
 * whose codes this interface does not define.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartProviderInfo
    {
        [DispId(521183)]
        string GetName();

        [DispId(521184)]
        string GetGUID();

        [DispId(521185)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetSourceType();
    }
}
