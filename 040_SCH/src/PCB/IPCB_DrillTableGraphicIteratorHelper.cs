/*
 * Walks drill table graphics: First and Next narrow the iterator's untyped result to
 * IPCB_Primitive with as, so a loop that stops on null also stops on any result of another type.
 */
namespace PCB
{
    public static class IPCB_DrillTableGraphicIteratorHelper
    {
        public static IPCB_Primitive First(this IPCB_DrillTableGraphicIterator pcb_drilltablegraphiciteratorIntf)
        {
            return pcb_drilltablegraphiciteratorIntf.Internal_First() as IPCB_Primitive;
        }
        public static IPCB_Primitive Next(this IPCB_DrillTableGraphicIterator pcb_drilltablegraphiciteratorIntf)
        {
            return pcb_drilltablegraphiciteratorIntf.Internal_Next() as IPCB_Primitive;
        }
    }
}
