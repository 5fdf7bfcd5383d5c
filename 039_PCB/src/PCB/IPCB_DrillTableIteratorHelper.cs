/*
 * First and Next return drill tables from the iterator by casting its object results to
 * IPCB_DrillTable, and a null or differently typed result gives null. The iterator, not these
 * stateless methods, keeps the position between calls.
 */
namespace PCB
{
    public static class IPCB_DrillTableIteratorHelper
    {
        public static IPCB_DrillTable First(this IPCB_DrillTableIterator pcb_drilltableiteratorIntf) {
            object result = pcb_drilltableiteratorIntf.Internal_First();
            return result as IPCB_DrillTable;
        }

        public static IPCB_DrillTable Next(this IPCB_DrillTableIterator pcb_drilltableiteratorIntf) {
            object result = pcb_drilltableiteratorIntf.Internal_Next();
            return result as IPCB_DrillTable;
        }
    }
}
