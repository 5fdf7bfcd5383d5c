/*
 * Indexed list of untyped objects, exposing both Capacity and Count, index-based Get, Put, Insert,
 * Delete and Exchange, and value-based Add, Remove and IndexOf. Count and capacity are set
 * independently. Lock and Unlock are declared as a parameterless pair.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IInterfaceList
    {
        [DispId(1857)] object Get(int argIndex);
        [DispId(1858)] int GetCapacity();
        [DispId(1859)] int GetCount();
        [DispId(1860)] void Put(int argIndex, object argItem);
        [DispId(1861)] void SetCapacity(int argNewCapacity);
        /// <summary>
        /// Sets the element count directly, separately from SetCapacity, which governs the
        /// allocated space.
        /// </summary>
        [DispId(1862)] void SetCount(int argNewCount);
        [DispId(1863)] void Clear();
        [DispId(1864)] void Delete(int argIndex);
        [DispId(1865)] void Exchange(int argIndex1, int argIndex2);
        [DispId(1866)] object First();
        [DispId(1867)] int IndexOf(object argItem);
        [DispId(1868)] int Add(object argItem);
        [DispId(1869)] void Insert(int argIndex, object argItem);
        [DispId(1870)] object Last();
        [DispId(1871)] int Remove(object argItem);
        [DispId(1872)] void Lock();
        [DispId(1873)] void Unlock();

    }
}
