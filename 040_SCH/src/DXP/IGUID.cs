/*
 * Exposes the first three GUID fields through dispatch calls, as one 32-bit and two 16-bit
 * unsigned values.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGUID
    {
        [DispId(1237)] uint GetD1();
        [DispId(1239)] ushort GetD2();
        [DispId(1241)] ushort GetD3();

    }
}
