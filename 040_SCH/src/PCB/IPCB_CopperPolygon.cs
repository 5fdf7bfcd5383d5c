/*
 * Exposes a polygon as raw drawing data. It holds vertices read as float pairs and separate int
 * index lists for lines and caps, each with a count and a per-index getter.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CopperPolygon
    {

        [DispId(0x7D5B1)]
        int VertexCount();

        [DispId(0x7D5B2)]
        int LineIndexCount();

        /// <summary>
        /// The two coordinates come back through out parameters, so both are filled by one dispatch
        /// call.
        /// </summary>
        [DispId(0x7D5B3)]
        void GetVertex(int argIndex, out float argCoordX, out float argCoordY);

        [DispId(0x7D5B4)]
        int GetLineIndex(int argIndex);

        [DispId(0x7D5CF)]
        int CapIndexCount();

        [DispId(0x7D5D0)]
        int GetCapIndex(int argIndex);
    }

}
