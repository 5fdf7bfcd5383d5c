/*
 * Gets and sets a test point usage's validity as TTestpointValid, casting to and from the int the
 * interface uses, with no check that the value is a defined member.
 */
namespace PCB
{
    public static class IPCB_TestPointUsageHelper
    {
        public static TTestpointValid GetState_Valid(this IPCB_TestPointUsage pcb_testpointusageIntf) {
            int result = pcb_testpointusageIntf.Internal_GetState_Valid();
            return (TTestpointValid)result;
        }

        public static void SetState_Valid(this IPCB_TestPointUsage pcb_testpointusageIntf, TTestpointValid argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_testpointusageIntf.SetState_Valid(argValueLocalVariable);
        }
    }
}
