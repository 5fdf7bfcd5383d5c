/*
 * Extension methods that expose a baseline dimension's indexed parts: text locations, texts, arrow
 * tracks, line tracks and extension tracks, plus a single Text and a way to append a text
 * location. Getters call an Internal_ accessor and convert its object result, either by an as cast
 * to the PCB interface or by wrapping it in a new CoordPoint. Setters convert a CoordPoint to
 * ICoordPoint and pass it to the dimension's own method. The index argI is passed through
 * unchecked, so its valid range is whatever the dimension itself accepts.
 */
namespace PCB
{
    public static class IPCB_BaselineDimensionHelper
    {
        public static CoordPoint GetState_TextLocations(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_GetState_TextLocations(argI);
            // The object is cast to ICoordPoint and then wrapped, so the caller gets a new
            // CoordPoint built from it rather than the object the dimension returned.
            return new CoordPoint(result as ICoordPoint);
        }

        public static void SetState_TextLocations(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI, CoordPoint argValue) {
            // Holding the point in an ICoordPoint local makes the call below bind to the
            // interface's ICoordPoint overload. An ICoordPoint cannot convert implicitly to
            // CoordPoint, so the call cannot resolve back to this extension.
            ICoordPoint argValueLocalVariable = argValue;
            pcb_baselinedimensionIntf.SetState_TextLocations(argI, argValueLocalVariable);
        }

        public static IPCB_Text Text(this IPCB_BaselineDimension pcb_baselinedimensionIntf) {
            object result = pcb_baselinedimensionIntf.Internal_Text();
            return result as IPCB_Text;
        }

        public static IPCB_Text Texts(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Texts(argI);
            return result as IPCB_Text;
        }

        public static IPCB_Track Arrow1_Track1(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Arrow1_Track1(argI);
            return result as IPCB_Track;
        }

        public static IPCB_Track Arrow1_Track2(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Arrow1_Track2(argI);
            return result as IPCB_Track;
        }

        public static IPCB_Track Arrow2_Track1(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Arrow2_Track1(argI);
            return result as IPCB_Track;
        }

        public static IPCB_Track Arrow2_Track2(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Arrow2_Track2(argI);
            return result as IPCB_Track;
        }

        public static IPCB_Track Line_Track1(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Line_Track1(argI);
            return result as IPCB_Track;
        }

        public static IPCB_Track Line_Track2(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Line_Track2(argI);
            return result as IPCB_Track;
        }

        public static IPCB_Track Extension1_Track(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Extension1_Track(argI);
            return result as IPCB_Track;
        }

        public static IPCB_Track Extension2_Track(this IPCB_BaselineDimension pcb_baselinedimensionIntf, int argI) {
            object result = pcb_baselinedimensionIntf.Internal_Extension2_Track(argI);
            return result as IPCB_Track;
        }

        /// <summary>
        /// Adds a location given as a CoordPoint, converted the same way as in
        /// SetState_TextLocations.
        /// </summary>
        public static void TextLocations_Add(this IPCB_BaselineDimension pcb_baselinedimensionIntf, CoordPoint argPoint) {
            ICoordPoint argPointLocalVariable = argPoint;
            pcb_baselinedimensionIntf.TextLocations_Add(argPointLocalVariable);
        }
    }
}
