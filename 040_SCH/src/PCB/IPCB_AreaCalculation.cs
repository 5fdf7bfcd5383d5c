/*
 * Holds a single area value as a double with a getter and a setter. IPCB_AreaCalculationBoard
 * extends it.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AreaCalculation
    {
        [DispId(522409), TypeLibFunc(1)]
        double GetState_Area();

        [DispId(522410), TypeLibFunc(1)]
        void SetState_Area(double argValue);
    }
}
