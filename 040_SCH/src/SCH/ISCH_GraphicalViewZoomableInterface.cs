/*
 * Declares a late-bound COM interface for a zoomable view. It gives the zoom factor and converts
 * points both ways between schematic locations and client coordinates.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISCH_GraphicalViewZoomableInterface
    {
        [DispId(0x7c147)]
        double GetState_ZoomFactor();
        /// <summary>
        /// The two conversion methods take an int x and y and return the new point through two out
        /// parameters instead of a return value.
        /// </summary>
        [DispId(0x804d0)]
        void SCHLocationToClient(int argX, int argY, out int argPX, out int argPY);
        [DispId(0x804d1)]
        void ClientToSCHLocation(int argX, int argY, out int argPX, out int argPY);
    }
}
