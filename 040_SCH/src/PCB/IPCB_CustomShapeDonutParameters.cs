/*
 * Reads and writes two integer sizes of a donut-style custom shape through IDispatch, with each
 * getter paired to a setter; any int passes straight to the host, since nothing here checks it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CustomShapeDonutParameters
    {
        [DispId(529945)]
        int GetSatete_Width();
        [DispId(529948)]
        void SetSatete_Width(int argValue);
        [DispId(530010)]
        int GetSatete_OuterDiameter();
        [DispId(530011)]
        void SetSatete_OuterDiameter(int argValue);
    }
}
