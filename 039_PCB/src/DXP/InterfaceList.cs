/*
 * Abstract base for an ordered list of arbitrary objects, reached through fixed dispatch IDs and
 * backed by one List<object>. Indices are zero-based, and out-of-range indices throw from the
 * inner list. Lock and Unlock expose that list's monitor to callers, but no other member takes it.
 * Service queries also succeed for "InterfaceList".
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class InterfaceList : SupportService, IInterfaceList
    {
        private List<Object> interfaceList = new List<Object>();

        [DispId(1857)]
        public Object Get(int argIndex)
        {
            return interfaceList[argIndex];
        }

        [DispId(1858)]
        public int GetCapacity()
        {
            return interfaceList.Capacity;
        }

        [DispId(1859)]
        public int GetCount()
        {
            return interfaceList.Count;
        }

        [DispId(1860)]
        public void Put(int argIndex, object argItem)
        {
            interfaceList[argIndex] = argItem;
        }

        [DispId(1861)]
        public void SetCapacity(int argNewCapacity)
        {
            // List<T> throws ArgumentOutOfRangeException when the new capacity is below Count.
            interfaceList.Capacity = argNewCapacity;
        }

        [DispId(1862)]
        public void SetCount(int argNewCount)
        {
            // Do nothing
        }

        [DispId(1863)]
        public void Clear()
        {
            interfaceList.Clear();
        }

        [DispId(1864)]
        public void Delete(int argIndex)
        {
            interfaceList.RemoveAt(argIndex);
        }

        [DispId(1865)]
        public void Exchange(int argIndex1, int argIndex2)
        {
            // Both items are read first, then each index is replaced by a removal and an insert at
            // the same place, so Count never changes. Example: [A,B,C] with 0 and 2 gives [B,C],
            // then [C,B,C], then [C,B], then [C,B,A].
            Object item1 = interfaceList[argIndex1];
            Object item2 = interfaceList[argIndex2];
            interfaceList.RemoveAt(argIndex1);
            interfaceList.Insert(argIndex1, item2);
            interfaceList.RemoveAt(argIndex2);
            interfaceList.Insert(argIndex2, item1);
        }

        [DispId(1866)]
        public object First()
        {
            // An empty list throws here.
            return interfaceList[0];
        }

        [DispId(1867)]
        public int IndexOf(object argItem)
        {
            return interfaceList.IndexOf(argItem);
        }

        [DispId(1868)]
        public int Add(object argItem)
        {
            interfaceList.Add(argItem);
            return interfaceList.Count - 1;
        }

        [DispId(1869)]
        public void Insert(int argIndex, object argItem)
        {
            interfaceList.Insert(argIndex, argItem);
        }

        [DispId(1870)]
        public object Last()
        {
            // On an empty list this index is -1 and the indexer throws.
            return interfaceList[interfaceList.Count - 1];
        }

        [DispId(1871)]
        public int Remove(object argItem)
        {
            // The result is the index of the first equal item, or -1 when absent; only that first
            // occurrence is removed.
            int index = interfaceList.IndexOf(argItem);
            if (index >= 0)
            {
                interfaceList.Remove(argItem);
            }
            return index;
        }

        [DispId(1872)]
        public void Lock()
        {
            // Calls must pair with Unlock on the same thread, since Monitor.Exit throws
            // SynchronizationLockException on a thread that does not hold the lock.
            System.Threading.Monitor.Enter(interfaceList);
        }

        [DispId(1873)]
        public void Unlock()
        {
            System.Threading.Monitor.Exit(interfaceList);
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || 
                    argServiceName == "InterfaceList");
        }
    }
}
