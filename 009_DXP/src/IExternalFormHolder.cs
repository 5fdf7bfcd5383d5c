/*
 * Serves the host side of an external form: it gives the parent window handle, takes the dialog
 * handle and refreshes the caption.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IExternalFormHolder
    {
        [DispId(69)]
        uint GetParentWindow();

        [DispId(70)]
        void SetDialogHandle(uint argHandle);

        [DispId(71)]
        void UpdateCaption();
    }
}
