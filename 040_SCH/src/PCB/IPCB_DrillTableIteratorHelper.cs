/*
 * Wraps drill table iteration through First and Next, casting each result to IPCB_DrillTable with
 * as. A null result can therefore mean either no table or an object of another type.
 */
namespace PCB
{
    public static class IPCB_DrillTableIteratorHelper
    {
        static public PCB.IPCB_DrillTable First(this IPCB_DrillTableIterator pcb_drilltableiteratorIntf)
        {
            return pcb_drilltableiteratorIntf.Internal_First() as IPCB_DrillTable;
        }
        static public PCB.IPCB_DrillTable Next(this IPCB_DrillTableIterator pcb_drilltableiteratorIntf)
        {
            return pcb_drilltableiteratorIntf.Internal_Next() as IPCB_DrillTable;
        }
    }
}
