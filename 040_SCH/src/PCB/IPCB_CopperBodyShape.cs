/*
 * Describes one copper shape as an indexed list of regions. GetState_IsHole takes the same index
 * as Internal_GetState_Region, so each region has a flag saying whether it is a hole.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CopperBodyShape
    {

        [DispId(0x7F264)]
        int GetState_RegionCount();

        [DispId(0x7F265)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Region(int argIndex);

        [DispId(0x7F266)]
        bool GetState_IsHole(int argIndex);

        [DispId(0x7F27E)]
        void SaveToSVGFile(string argFileName);
    }

}
