/*
 * Declares a one-method dispatch interface whose HandleCallback receives a result as an untyped
 * object under DispId 513753.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartCatalog2AsyncCallback
    {
        [DispId(513753)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void HandleCallback(object argResult);
    }
}
