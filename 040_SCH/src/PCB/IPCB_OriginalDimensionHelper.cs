/*
 * Returns an original dimension's text and its eight track parts, Track1 through Track8. The text
 * is cast to IPCB_Text, but each track accessor casts to the broader IPCB_Primitive, so a caller
 * that needs track members must cast further and check the result. Every cast uses as, so a
 * missing part, or one of another type, reads as null.
 */
namespace PCB
{
    public static class IPCB_OriginalDimensionHelper
    {

        public static IPCB_Text Text(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            // Text takes no index, unlike the Texts accessors on baseline and datum dimensions.
            object retValue = pcb_originaldimensionIntf.Internal_Text();

            return (retValue as IPCB_Text);
        }
        /// <summary>
        /// Track1 to Track8 differ only in which Internal_ member they call; none takes an index,
        /// so these accessors fix the count at eight.
        /// </summary>
        public static IPCB_Primitive Track1(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track1();

            return (retValue as IPCB_Primitive);
        }
        public static IPCB_Primitive Track2(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track2();

            return (retValue as IPCB_Primitive);
        }
        public static IPCB_Primitive Track3(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track3();

            return (retValue as IPCB_Primitive);
        }
        public static IPCB_Primitive Track4(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track4();

            return (retValue as IPCB_Primitive);
        }
        public static IPCB_Primitive Track5(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track5();

            return (retValue as IPCB_Primitive);
        }
        public static IPCB_Primitive Track6(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track6();

            return (retValue as IPCB_Primitive);
        }
        public static IPCB_Primitive Track7(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track7();

            return (retValue as IPCB_Primitive);
        }
        public static IPCB_Primitive Track8(this IPCB_OriginalDimension pcb_originaldimensionIntf)
        {
            object retValue = pcb_originaldimensionIntf.Internal_Track8();

            return (retValue as IPCB_Primitive);
        }
    }
}
