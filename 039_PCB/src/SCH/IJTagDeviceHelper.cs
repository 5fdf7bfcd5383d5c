/*
 * Gives typed access to one device on a JTAG chain: its BSDL description, its device information,
 * and its indexed pins, pin mappings, boundary cells, opcodes and register associations. Each
 * getter casts the object from the device's Internal_ member with as, so a null or differently
 * typed item yields null. ReadPinStatesFromChain is the one call that takes an object argument; it
 * widens a BSDL entity to object and returns the device's bool result.
 */
namespace SCH
{
    public static class IJTagDeviceHelper
    {
        public static SCH.IBSDLEntity GetBSDL(this SCH.IJTagDevice jtagdeviceIntf)
        {
            object dmproxy_result = jtagdeviceIntf.Internal_GetBSDL();
            return dmproxy_result as SCH.IBSDLEntity;
        }

        public static SCH.IDeviceInformation GetDeviceInformation(this SCH.IJTagDevice jtagdeviceIntf)
        {
            object dmproxy_result = jtagdeviceIntf.Internal_GetDeviceInformation();
            return dmproxy_result as SCH.IDeviceInformation;
        }

        public static SCH.IScanPin GetPin(this SCH.IJTagDevice jtagdeviceIntf, int argIndex)
        {
            object dmproxy_result = jtagdeviceIntf.Internal_GetPin(argIndex);
            return dmproxy_result as SCH.IScanPin;
        }

        public static SCH.IPinMapping GetPinMapping(this SCH.IJTagDevice jtagdeviceIntf, int argIndex)
        {
            object dmproxy_result = jtagdeviceIntf.Internal_GetPinMapping(argIndex);
            return dmproxy_result as SCH.IPinMapping;
        }

        public static SCH.IBoundaryCell GetBoundaryCell(this SCH.IJTagDevice jtagdeviceIntf, int argIndex)
        {
            object dmproxy_result = jtagdeviceIntf.Internal_GetBoundaryCell(argIndex);
            return dmproxy_result as SCH.IBoundaryCell;
        }

        public static SCH.IInstructionOpCode GetInstructionOpcode(this SCH.IJTagDevice jtagdeviceIntf, int argIndex)
        {
            object dmproxy_result = jtagdeviceIntf.Internal_GetInstructionOpcode(argIndex);
            return dmproxy_result as SCH.IInstructionOpCode;
        }

        public static SCH.IRegisterAssociation GetRegisterAssociation(this SCH.IJTagDevice jtagdeviceIntf, int argIndex)
        {
            object dmproxy_result = jtagdeviceIntf.Internal_GetRegisterAssociation(argIndex);
            return dmproxy_result as SCH.IRegisterAssociation;
        }

        /// <summary>
        /// The entity passed in can be the one GetBSDL returns, since both are IBSDLEntity, and the
        /// device decides what a false result means.
        /// </summary>
        public static bool ReadPinStatesFromChain(this SCH.IJTagDevice jtagdeviceIntf, SCH.IBSDLEntity argBSDLEntity)
        {
            object dmproxy_temptargetargument_2 = argBSDLEntity;
            bool dmproxy_result = jtagdeviceIntf.ReadPinStatesFromChain(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }
    }
}
