/*
 * Gets and sets a signal stimulus's kind and level as TStimulusType and TSignalLevel, converting
 * to and from the int the interface uses. The casts do no range check. Each setter's int local
 * makes the call bind to the interface's int overload rather than to these extensions.
 */
namespace PCB
{
    public static class IPCB_SignalStimulusHelper
    {
        public static TStimulusType GetState_Kind(this IPCB_SignalStimulus pcb_signalstimulusIntf) {
            int result = pcb_signalstimulusIntf.Internal_GetState_Kind();
            return (TStimulusType)result;
        }

        public static TSignalLevel GetState_Level(this IPCB_SignalStimulus pcb_signalstimulusIntf) {
            int result = pcb_signalstimulusIntf.Internal_GetState_Level();
            return (TSignalLevel)result;
        }

        public static void SetState_Kind(this IPCB_SignalStimulus pcb_signalstimulusIntf, TStimulusType argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_signalstimulusIntf.SetState_Kind(argValueLocalVariable);
        }

        public static void SetState_Level(this IPCB_SignalStimulus pcb_signalstimulusIntf, TSignalLevel argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_signalstimulusIntf.SetState_Level(argValueLocalVariable);
        }
    }
}
