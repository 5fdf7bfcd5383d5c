/*
 * One mesh triangle, exposed as three int values read by GetInd1, GetInd2 and GetInd3 through
 * IDispatch.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IMeshTriangle
    {
        [DispId(525955)]
        int GetInd1();

        [DispId(525959)]
        int GetInd2();

        [DispId(525949)]
        int GetInd3();
    }
}
