/*
 * Reads a plotter pen's speed and thickness as plain integers through late-bound IDispatch
 * getters.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IPlotterPen
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPlotterPen
{
    [DispId(504333)]
    Int32 GetSpeed();

    [DispId(504335)]
    Int32 GetThickness();
}
