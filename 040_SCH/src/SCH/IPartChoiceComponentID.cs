/*
 * Declares a read-only identifier that holds an item GUID and an item revision GUID, each under
 * its own DispId.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoiceComponentID
    {
        [DispId(526476)]
        string GetItemGUID();

        [DispId(526479)]
        string GetItemRevisionGUID();
    }
}
