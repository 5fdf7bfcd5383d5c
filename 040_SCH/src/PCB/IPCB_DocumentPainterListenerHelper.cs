/*
 * Forwards painter drag and click notifications for a primitive, widening the primitive to object
 * and converting the TDegreeOfFreedom enum to its int value. The helpers keep no state and enforce
 * no order among the begin-drag, dragging, end-drag and click calls; each is forwarded on its own.
 */
namespace PCB
{
    public static class IPCB_DocumentPainterListenerHelper
    {
        /// <summary>
        /// The double returned by the listener is passed back unchanged, so the caller sees exactly
        /// the listener's value.
        /// </summary>
        public static double OnBeginDrag(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim, TDegreeOfFreedom argDegreeOfFreedom)
        {
            object argPrimAsIntf = (object)argPrim;
            int argDegreeOfFreedomAsInt = (int)argDegreeOfFreedom;
            return pcb_documentpainterlistenerIntf.OnBeginDrag(argPrimAsIntf, argDegreeOfFreedomAsInt);
        }

        public static void OnClick(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim, TDegreeOfFreedom argDegreeOfFreedom)
        {
            object argPrimAsIntf = (object)argPrim;
            int argDegreeOfFreedomAsInt = (int)argDegreeOfFreedom;
            pcb_documentpainterlistenerIntf.OnClick(argPrimAsIntf, argDegreeOfFreedomAsInt);
        }
        /// <summary>
        /// argDist is a double passed through as given, with no rounding or clamping.
        /// </summary>
        public static void OnDragging(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim, TDegreeOfFreedom argDegreeOfFreedom, double argDist)
        {
            object argPrimAsIntf = (object)argPrim;
            int argDegreeOfFreedomAsInt = (int)argDegreeOfFreedom;
            pcb_documentpainterlistenerIntf.OnDragging(argPrimAsIntf, argDegreeOfFreedomAsInt, argDist);
        }
        /// <summary>
        /// Only the degree of freedom is sent here, with no primitive attached.
        /// </summary>
        public static void OnDegreeOfFreedomChanged(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, TDegreeOfFreedom argDegreeOfFreedom)
        {
            int argDegreeOfFreedomAsInt = (int)argDegreeOfFreedom;
            pcb_documentpainterlistenerIntf.OnDegreeOfFreedomChanged(argDegreeOfFreedomAsInt);
        }

        public static void OnEndDrag(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim)
        {
            object argPrimAsIntf = (object)argPrim;
            pcb_documentpainterlistenerIntf.OnEndDrag(argPrimAsIntf);
        }
    }
}
