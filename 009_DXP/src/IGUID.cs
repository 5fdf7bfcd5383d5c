/*
 * Returns D1 as a 32-bit unsigned value and D2 and D3 as 16-bit unsigned values, matching the
 * sizes of a GUID's first three fields.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGUID
    {
        [DispId(1237)]
        uint GetD1();

        [DispId(1239)]
        ushort GetD2();

        [DispId(1241)]
        ushort GetD3();
    }
}
