/*
 * Extension methods that let callers pass the TARM_Register and TARM_Mode enums to the driver.
 * Each one converts its enum arguments to their integer values and forwards them to the driver's
 * integer-based member of the same name. Reads return the driver's UInt32 unchanged. No range
 * check happens here, so any enum value reaches the driver as it is.
 */
using SCH;

namespace SCH
{
public static class IARMNexusDriverHelper
{
    public static System.UInt32 ReadRegister(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister)
    {
        int i = (int)argRegister;
        return armnexusdriverIntf.ReadRegister(i);
    }

    public static void WriteRegister(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister, System.UInt32 argValue)
    {
        int i = (int)argRegister;
        armnexusdriverIntf.WriteRegister(i, argValue);
    }

    public static System.UInt32 ReadRegister_1(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister, TARM_Mode argMode)
    {
        int i = (int)argRegister;
        int j = (int)argMode;
        return armnexusdriverIntf.ReadRegister_1(i, j);
    }

    public static void WriteRegister_1(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister, System.UInt32 argValue, TARM_Mode argMode)
    {
        int i = (int)argRegister;
        int j = (int)argMode;
        armnexusdriverIntf.WriteRegister_1(i, argValue, j);
    }

    public static void SwitchProcessorMode_Begin(this IARMNexusDriver armnexusdriverIntf, TARM_Mode argMode)
    {
        int i = (int)argMode;
        armnexusdriverIntf.SwitchProcessorMode_Begin(i);
    }


}
}
