/*
 * Collection of untyped objects with count, indexed read, add, containment check, remove-by-value
 * and clear. It offers no index-based removal or insertion.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IInterfaces
    {
        [DispId(5239)] int GetCount();
        [DispId(5240)] object GetItem(int argIndex);
        [DispId(5241)] int Add(object argItem);
        [DispId(5242)] bool Contains(object argItem);
        [DispId(5243)] int Remove(object argItem);
        [DispId(5244)] void Clear();

    }
}
