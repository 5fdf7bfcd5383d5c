/*
 * Reads an instruction opcode from a register association by int index, returning null when the
 * association's object is not an IInstructionOpCode.
 */
namespace SCH
{
    public static class IRegisterAssociationHelper
    {
        public static SCH.IInstructionOpCode GetInstructionOpcode(this SCH.IRegisterAssociation registerassociationIntf, int argIndex)
        {
            object dmproxy_result = registerassociationIntf.Internal_GetInstructionOpcode(argIndex);
            return dmproxy_result as SCH.IInstructionOpCode;
        }
    }
}
