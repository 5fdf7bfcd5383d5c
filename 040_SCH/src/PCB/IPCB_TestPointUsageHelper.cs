/*
 * Reads and writes a test point usage's validity as TTestpointValid. It casts the usage's value
 * unchecked when reading and passes the enum's int value when setting.
 */
namespace PCB
{
    public static class IPCB_TestPointUsageHelper
    {
        static public TTestpointValid GetState_Valid(this IPCB_TestPointUsage pcb_testpointusageIntf)
        {
            return (TTestpointValid)pcb_testpointusageIntf.Internal_GetState_Valid();
        }
        static public void SetState_Valid(this IPCB_TestPointUsage pcb_testpointusageIntf, TTestpointValid argValue)
        {
            int i = (int)argValue;
            pcb_testpointusageIntf.SetState_Valid(i);
        }
    }
}
