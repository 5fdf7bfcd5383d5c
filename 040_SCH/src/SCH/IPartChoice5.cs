/*
 * Declares a get/set pair for the item revision GUID and a hidden getter for sub part choices,
 * which come back as an untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice5
    {
        [DispId(526442)]
        string GetItemRevisionGUID();

        [DispId(526456)]
        void SetItemRevisionGUID(string argValue);

        [DispId(532213)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubPartChoiceList();
    }
}
