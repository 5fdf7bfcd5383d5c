/*
 * Reads one stroke record by index and wraps the returned IStrokeRecord in a StrokeRecord, which
 * is built even if the cast gives null.
 */
namespace PCB
{
    public static class IPCB_StrokeArrayHelper
    {
        public static StrokeRecord GetState_StrokeRecord(this IPCB_StrokeArray pcb_strokearrayIntf, int argI)
        {
            object retValue = pcb_strokearrayIntf.Internal_GetState_StrokeRecord(argI);

            return new StrokeRecord(retValue as IStrokeRecord);
        }
    }
}
