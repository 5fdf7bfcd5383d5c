/*
 * Returns the instruction opcode at argIndex of an IRegisterAssociation, narrowed to
 * IInstructionOpCode with an as cast and null on a mismatch. The index is not checked here.
 */
namespace SCH
{
  public static class IRegisterAssociationHelper
  {
    public static IInstructionOpCode GetInstructionOpcode(this IRegisterAssociation registerassociationIntf, int argIndex)
    {
      IInstructionOpCode _GetInstructionOpcode;
      _GetInstructionOpcode = registerassociationIntf.Internal_GetInstructionOpcode(argIndex) as IInstructionOpCode;
      return _GetInstructionOpcode;
    }
  } // of IRegisterAssociationHelper

} // of namespace SCH
