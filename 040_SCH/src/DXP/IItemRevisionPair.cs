/*
 * Pairs an item with one of its revisions; both parts are returned as untyped objects.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IItemRevisionPair
    {
        [DispId(4915)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_Item();
        [DispId(4916)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_Revision();
    }
}
