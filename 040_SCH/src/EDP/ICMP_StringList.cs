/*
 * Late-bound, index-based list of strings supporting get by index, count, append, delete by index
 * and clear.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_StringList
    {
        [DispId(526805)] string Get(int argIndex);
        [DispId(526806)] int GetCount();
        [DispId(526797)] void Add(string argStr);
        [DispId(526793)] void Delete(int argIndex);
        [DispId(526796)] void ClearAll();
    }
}
