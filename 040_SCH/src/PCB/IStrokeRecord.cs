/*
 * Reads a stroke as two integer coordinate pairs, X1/Y1 and X2/Y2, through late-bound IDispatch
 * getters.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IStrokeRecord
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IStrokeRecord
{
    [DispId(508152)]
    Int32 GetX1();

    [DispId(508154)]
    Int32 GetY1();

    [DispId(508156)]
    Int32 GetX2();

    [DispId(508158)]
    Int32 GetY2();
}
