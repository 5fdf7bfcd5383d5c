/*
 * Walks the graphics of a drill table. First and Next fetch objects from the iterator and cast
 * them to IPCB_Primitive, yielding null for anything else.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_DrillTableGraphicIteratorHelper
    {
        public static IPCB_Primitive First(this IPCB_DrillTableGraphicIterator pcb_drilltablegraphiciteratorIntf)
        {
          var impl = pcb_drilltablegraphiciteratorIntf.Internal_First();
          return impl as IPCB_Primitive;
        }

        public static IPCB_Primitive Next(this IPCB_DrillTableGraphicIterator pcb_drilltablegraphiciteratorIntf)
        {
          // Same cast as First, applied to each later item the iterator returns.
          var impl = pcb_drilltablegraphiciteratorIntf.Internal_Next();
          return impl as IPCB_Primitive;
        }

    }
}
