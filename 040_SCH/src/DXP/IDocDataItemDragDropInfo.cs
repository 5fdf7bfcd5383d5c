/*
 * Declares a dispatch-only COM contract that returns a data address string and an item name for a
 * dragged item.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocDataItemDragDropInfo
{
    [DispId(31)]
    string GetDataAddress();

    [DispId(32)]
    string GetItemName();
}
}
