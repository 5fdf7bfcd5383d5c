/*
 * Returns a datum dimension's main text, and by index its texts and extension tracks, each by
 * casting the Internal_ accessor's object result with as. A null result or a failed cast gives
 * null, and argI is passed through unchecked.
 */
namespace PCB
{
    public static class IPCB_DatumDimensionHelper
    {
        public static IPCB_Text Text(this IPCB_DatumDimension pcb_datumdimensionIntf) {
            object result = pcb_datumdimensionIntf.Internal_Text();
            return result as IPCB_Text;
        }

        public static IPCB_Text Texts(this IPCB_DatumDimension pcb_datumdimensionIntf, int argI) {
            object result = pcb_datumdimensionIntf.Internal_Texts(argI);
            return result as IPCB_Text;
        }

        public static IPCB_Track Extension_Track(this IPCB_DatumDimension pcb_datumdimensionIntf, int argI) {
            object result = pcb_datumdimensionIntf.Internal_Extension_Track(argI);
            return result as IPCB_Track;
        }
    }
}
