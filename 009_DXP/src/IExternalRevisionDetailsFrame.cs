/*
 * Returns a revision details frame and a released item form object, both untyped and hidden from
 * IntelliSense, so callers cast them to the interface they need.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IExternalRevisionDetailsFrame
    {
        [DispId(3377)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRevisionDetailsFrame();

        [DispId(3501)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetReleasedItemForm_ModalAction_FactoriesAccessible();
    }
}
