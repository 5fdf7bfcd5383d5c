/*
 * Integer collection with count, indexed read, add, membership test, remove-by-value and clear.
 * Add and Remove both return integers.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIntegers
    {
        [DispId(3814)] int GetCount();
        [DispId(3815)] int GetItem(int argIndex);
        [DispId(3816)] int Add(int argItem);
        [DispId(3817)] bool Contains(int argItem);
        [DispId(3818)] int Remove(int argItem);
        [DispId(3819)] void Clear();

    }
}
