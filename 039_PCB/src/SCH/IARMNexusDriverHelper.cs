/*
 * Extension methods let callers use the TARM_Register and TARM_Mode enums with an IARMNexusDriver
 * whose register and mode calls take plain Int32 values. Each method converts the enums to their
 * numeric values and forwards the call unchanged, returning the driver's UInt32 where there is
 * one. Nothing is cached here and no call order is enforced.
 */
namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IARMNexusDriverHelper
    {
        public static System.UInt32 ReadRegister(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister)
        {
            // The explicit cast passes the enum's numeric value as it is, so any TARM_Register
            // value reaches the driver, whether or not it matches a named member.
            System.Int32 _argRegister = (System.Int32)argRegister;
            System.UInt32 Result = armnexusdriverIntf.ReadRegister(_argRegister);
            return Result;
        }

        public static void WriteRegister(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister, System.UInt32 argValue)
        {
            System.Int32 _argRegister = (System.Int32)argRegister;
            armnexusdriverIntf.WriteRegister(_argRegister, argValue);
        }

        public static System.UInt32 ReadRegister_1(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister, TARM_Mode argMode)
        {
            System.Int32 _argRegister = (System.Int32)argRegister;
            // The mode is converted the same way. The _1 variants take a mode in addition to the
            // register, while the plain ReadRegister and WriteRegister pass none.
            System.Int32 _argMode = (System.Int32)argMode;
            System.UInt32 Result = armnexusdriverIntf.ReadRegister_1(_argRegister, _argMode);
            return Result;
        }

        public static void WriteRegister_1(this IARMNexusDriver armnexusdriverIntf, TARM_Register argRegister, System.UInt32 argValue, TARM_Mode argMode)
        {
            System.Int32 _argRegister = (System.Int32)argRegister;
            System.Int32 _argMode = (System.Int32)argMode;
            armnexusdriverIntf.WriteRegister_1(_argRegister, argValue, _argMode);
        }

        public static void SwitchProcessorMode_Begin(this IARMNexusDriver armnexusdriverIntf, TARM_Mode argMode)
        {
            System.Int32 _argMode = (System.Int32)argMode;
            armnexusdriverIntf.SwitchProcessorMode_Begin(_argMode);
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}
