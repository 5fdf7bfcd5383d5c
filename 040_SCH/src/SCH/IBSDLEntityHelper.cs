/*
 * Typed extension accessors for IBSDLEntity. Each method calls the matching Internal_ member on
 * the entity and then either narrows the object result with an as cast or converts a raw value to
 * TScanClockHaltMode with an enum cast. The class holds no state, so every call goes straight to
 * the entity. The IScanPin and IBoundaryCell values it returns feed the other helpers here, such
 * as IScanPinHelper.GetBoundaryCell and IBoundaryCellHelper.GetControlCell.
 */
namespace SCH
{
  public static class IBSDLEntityHelper
  {
    /// <summary>
    /// Returns the scan pin at argIndex, or null when the entity hands back something that is not
    /// an IScanPin. No bounds check happens here, so the accepted index range is whatever
    /// Internal_GetPin allows.
    /// </summary>
    public static IScanPin GetPin(this IBSDLEntity bsdlentityIntf, int argIndex)
    {
      IScanPin _GetPin;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetPin = bsdlentityIntf.Internal_GetPin(argIndex) as IScanPin;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetPin;
    }

    public static IPinMapping GetPinMapping(this IBSDLEntity bsdlentityIntf, int argIndex)
    {
      IPinMapping _GetPinMapping;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetPinMapping = bsdlentityIntf.Internal_GetPinMapping(argIndex) as IPinMapping;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetPinMapping;
    }

    public static IBoundaryCell GetBoundaryCell(this IBSDLEntity bsdlentityIntf, int argIndex)
    {
      IBoundaryCell _GetBoundaryCell;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetBoundaryCell = bsdlentityIntf.Internal_GetBoundaryCell(argIndex) as IBoundaryCell;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetBoundaryCell;
    }

    public static IInstructionOpCode GetInstructionOpcode(this IBSDLEntity bsdlentityIntf, int argIndex)
    {
      IInstructionOpCode _GetInstructionOpcode;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetInstructionOpcode = bsdlentityIntf.Internal_GetInstructionOpcode(argIndex) as IInstructionOpCode;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetInstructionOpcode;
    }

    public static IRegisterAssociation GetRegisterAssociation(this IBSDLEntity bsdlentityIntf, int argIndex)
    {
      IRegisterAssociation _GetRegisterAssociation;
      _GetRegisterAssociation = bsdlentityIntf.Internal_GetRegisterAssociation(argIndex) as IRegisterAssociation;
      return _GetRegisterAssociation;
    }

    /// <summary>
    /// The five GetPin_ accessors below take no index and each return one pin, or null when the
    /// result is not an IScanPin.
    /// </summary>
    public static IScanPin GetPin_TDI(this IBSDLEntity bsdlentityIntf)
    {
      IScanPin _GetPin_TDI;
      _GetPin_TDI = bsdlentityIntf.Internal_GetPin_TDI() as IScanPin;
      return _GetPin_TDI;
    }

    public static IScanPin GetPin_TDO(this IBSDLEntity bsdlentityIntf)
    {
      IScanPin _GetPin_TDO;
      _GetPin_TDO = bsdlentityIntf.Internal_GetPin_TDO() as IScanPin;
      return _GetPin_TDO;
    }

    public static IScanPin GetPin_TMS(this IBSDLEntity bsdlentityIntf)
    {
      IScanPin _GetPin_TMS;
      _GetPin_TMS = bsdlentityIntf.Internal_GetPin_TMS() as IScanPin;
      return _GetPin_TMS;
    }

    public static IScanPin GetPin_TCK(this IBSDLEntity bsdlentityIntf)
    {
      IScanPin _GetPin_TCK;
      _GetPin_TCK = bsdlentityIntf.Internal_GetPin_TCK() as IScanPin;
      return _GetPin_TCK;
    }

    public static IScanPin GetPin_TRST(this IBSDLEntity bsdlentityIntf)
    {
      IScanPin _GetPin_TRST;
      _GetPin_TRST = bsdlentityIntf.Internal_GetPin_TRST() as IScanPin;
      return _GetPin_TRST;
    }

    public static TScanClockHaltMode GetScanClockHaltMode(this IBSDLEntity bsdlentityIntf)
    {
      // The raw value is converted with no range check, so a number with no named
      // TScanClockHaltMode member comes back unchanged.
      return (TScanClockHaltMode) bsdlentityIntf.Internal_GetScanClockHaltMode();
    }
  } // of IBSDLEntityHelper

} // of namespace SCH
