using System;
using System.Linq;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_Coordinate interface represents a pcb coordinate.
    ///
    /// </summary>
    public static class IPCB_CoordinateHelper
    {
        public static TUnitStyle GetState_Style(this IPCB_Coordinate pcb_coordinateIntf)
        {
            // An Int32 outside TUnitStyle comes back as an undefined enum value.
            return (TUnitStyle)pcb_coordinateIntf.Internal_GetState_Style();
        }

        public static void SetState_Style(this IPCB_Coordinate pcb_coordinateIntf, TUnitStyle argValue)
        {
            // TUnitStyle goes out as its underlying Int32 value.
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            pcb_coordinateIntf.SetState_Style(dummy_argValue);
        }

        /// <summary>
        /// Identifier = 12; This read-only property is a reference to the
        /// associated pcb text primitive.
        /// </summary>
        public static IPCB_Primitive Text(this IPCB_Coordinate pcb_coordinateIntf)
        {
            // Returns null when there is no linked text or it is not an IPCB_Primitive.
            return pcb_coordinateIntf.Internal_Text() as IPCB_Primitive;
        }

        /// <summary>
        /// Identifier = 13; This read-only property is a reference to the
        /// associated NEW (from P-CAD) track primitive.
        /// </summary>
        public static IPCB_Primitive Track1(this IPCB_Coordinate pcb_coordinateIntf)
        {
            // Returns null when the track is absent or is not an IPCB_Primitive.
            return pcb_coordinateIntf.Internal_Track1() as IPCB_Primitive;
        }

        /// <summary>
        /// Identifier = 14; This read-only property is a pointer to the
        /// optional OLD pcb track1 ( vertical line) object and the optional
        /// pcb track2 (horiz line) object .
        /// </summary>
        public static IPCB_Primitive Track2(this IPCB_Coordinate pcb_coordinateIntf)
        {
            // Returns null when the optional track is absent.
            return pcb_coordinateIntf.Internal_Track2() as IPCB_Primitive;
        }

    }

}
