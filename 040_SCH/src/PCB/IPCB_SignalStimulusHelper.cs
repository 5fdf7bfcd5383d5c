/*
 * Reads and writes a signal stimulus's kind and level. Reads cast the stimulus's values to
 * TStimulusType and TSignalLevel, and writes pass the enums' int values back.
 */
namespace PCB
{
    public static class IPCB_SignalStimulusHelper
    {
        static public TStimulusType GetState_Kind(this IPCB_SignalStimulus pcb_signalstimulusIntf)
        {
            return (TStimulusType)pcb_signalstimulusIntf.Internal_GetState_Kind();
        }
        static public TSignalLevel GetState_Level(this IPCB_SignalStimulus pcb_signalstimulusIntf)
        {
            return (TSignalLevel)pcb_signalstimulusIntf.Internal_GetState_Level();
        }
        static public void SetState_Kind(this IPCB_SignalStimulus pcb_signalstimulusIntf, TStimulusType argValue)
        {
            // The int local routes the call to the stimulus's member; the enum argument would hit
            // this extension again and recurse.
            int i = (int)argValue;
            pcb_signalstimulusIntf.SetState_Kind(i);
        }
        static public void SetState_Level(this IPCB_SignalStimulus pcb_signalstimulusIntf, TSignalLevel argValue)
        {
            int i = (int)argValue;
            pcb_signalstimulusIntf.SetState_Level(i);
        }
    }
}
