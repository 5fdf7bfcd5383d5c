/*
 * Wraps IPCB_AbstractOptions calls so callers can use the TOptionsObjectId and TUnit enums while
 * the interface itself exchanges plain Int32 values. Each method only converts between enum and
 * integer and forwards the call.
 */
namespace PCB
{
    public static class IPCB_AbstractOptionsHelper
    {
        public static TOptionsObjectId GetState_ObjectID(this IPCB_AbstractOptions pcb_abstractoptionsIntf)
        {
            System.Int32 retval = pcb_abstractoptionsIntf.Internal_GetState_ObjectID();
            // An integer that matches no TOptionsObjectId member still casts without error and
            // gives an unnamed enum value.
            return (TOptionsObjectId)retval;
        }

        public static void SetState_ObjectID(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TOptionsObjectId argOId)
        {
            System.Int32 tmpargOId = (System.Int32)argOId;
            pcb_abstractoptionsIntf.SetState_ObjectID(tmpargOId);
        }

        public static void Import_FromParameters(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TUnit argDisplayUnit, System.String argParameters)
        {
            System.Int32 tmpargDisplayUnit = (System.Int32)argDisplayUnit;
            // The three import methods differ only in the interface method they call.
            // argParameters is passed through unchanged, so any parsing of it happens on the
            // interface side.
            pcb_abstractoptionsIntf.Import_FromParameters(tmpargDisplayUnit, argParameters);
        }

        public static void Import_FromParameters_Version4(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TUnit argDisplayUnit, System.String argParameters)
        {
            System.Int32 tmpargDisplayUnit = (System.Int32)argDisplayUnit;
            pcb_abstractoptionsIntf.Import_FromParameters_Version4(tmpargDisplayUnit, argParameters);
        }

        public static void Import_FromParameters_Version3(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TUnit argDisplayUnit, System.String argParameters)
        {
            System.Int32 tmpargDisplayUnit = (System.Int32)argDisplayUnit;
            pcb_abstractoptionsIntf.Import_FromParameters_Version3(tmpargDisplayUnit, argParameters);
        }
    }
}
