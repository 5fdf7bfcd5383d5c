/*
 * Dispatch interface over a list of strings held by the server: items are read by index with a
 * count, added, tested and removed by value, and cleared.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWideStrings
    {
        [DispId(3702)]
        int GetCount();

        [DispId(3703)]
        string GetItem(int argIndex);

        /// <summary>
        /// Add and Remove return an int from the server rather than nothing.
        /// </summary>
        [DispId(3704)]
        int Add(string argItem);

        [DispId(3705)]
        bool Contains(string argItem);

        [DispId(3706)]
        int Remove(string argItem);

        [DispId(3707)]
        void Clear();

    }
}
