/*
 * Gives a datum dimension's text, one of its texts by index, and one of its extension tracks by
 * index. Each is cast from the returned object, so a wrong type gives null, and the index goes
 * through unchecked.
 */
namespace PCB
{
    public static class IPCB_DatumDimensionHelper
    {

        public static IPCB_Text Text(this IPCB_DatumDimension pcb_datumdimensionIntf)
        {
            object retValue = pcb_datumdimensionIntf.Internal_Text();

            return (retValue as IPCB_Text);
        }
        public static IPCB_Text Texts(this IPCB_DatumDimension pcb_datumdimensionIntf, int argI)
        {
            object retValue = pcb_datumdimensionIntf.Internal_Texts(argI);

            return (retValue as IPCB_Text);
        }
        public static IPCB_Track Extension_Track(this IPCB_DatumDimension pcb_datumdimensionIntf, int argI)
        {
            object retValue = pcb_datumdimensionIntf.Internal_Extension_Track(argI);

            return (retValue as IPCB_Track);
        }
    }
}
