/*
 * Typed accessors for one IJTagDevice. They mirror the IBSDLEntityHelper getters for pins, pin
 * mappings, boundary cells, instruction opcodes and register associations, and add GetBSDL and
 * GetDeviceInformation to reach the entity and the device data. Each indexed getter forwards
 * argIndex without a check and narrows with an as cast, so a mismatch yields null.
 * ReadPinStatesFromChain takes an IBSDLEntity and passes it down as an object.
 */
namespace SCH
{
  public static class IJTagDeviceHelper
  {
    /// <summary>
    /// Returns null if the device yields nothing or yields something other than an IBSDLEntity.
    /// </summary>
    public static IBSDLEntity GetBSDL(this IJTagDevice jtagdeviceIntf)
    {
      IBSDLEntity _GetBSDL;
      _GetBSDL = jtagdeviceIntf.Internal_GetBSDL() as IBSDLEntity;
      return _GetBSDL;
    }

    public static IDeviceInformation GetDeviceInformation(this IJTagDevice jtagdeviceIntf)
    {
      IDeviceInformation _GetDeviceInformation;
      _GetDeviceInformation = jtagdeviceIntf.Internal_GetDeviceInformation() as IDeviceInformation;
      return _GetDeviceInformation;
    }

    public static IScanPin GetPin(this IJTagDevice jtagdeviceIntf, int argIndex)
    {
      IScanPin _GetPin;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetPin = jtagdeviceIntf.Internal_GetPin(argIndex) as IScanPin;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetPin;
    }

    public static IPinMapping GetPinMapping(this IJTagDevice jtagdeviceIntf, int argIndex)
    {
      IPinMapping _GetPinMapping;
      _GetPinMapping = jtagdeviceIntf.Internal_GetPinMapping(argIndex) as IPinMapping;
      return _GetPinMapping;
    }

    public static IBoundaryCell GetBoundaryCell(this IJTagDevice jtagdeviceIntf, int argIndex)
    {
      IBoundaryCell _GetBoundaryCell;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetBoundaryCell = jtagdeviceIntf.Internal_GetBoundaryCell(argIndex) as IBoundaryCell;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetBoundaryCell;
    }

    public static IInstructionOpCode GetInstructionOpcode(this IJTagDevice jtagdeviceIntf, int argIndex)
    {
      IInstructionOpCode _GetInstructionOpcode;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetInstructionOpcode = jtagdeviceIntf.Internal_GetInstructionOpcode(argIndex) as IInstructionOpCode;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetInstructionOpcode;
    }

    public static IRegisterAssociation GetRegisterAssociation(this IJTagDevice jtagdeviceIntf, int argIndex)
    {
      IRegisterAssociation _GetRegisterAssociation;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetRegisterAssociation = jtagdeviceIntf.Internal_GetRegisterAssociation(argIndex) as IRegisterAssociation;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetRegisterAssociation;
    }

    /// <summary>
    /// The bool comes straight from the device. Any entity can be passed, including one from
    /// another device, because nothing here compares it with GetBSDL.
    /// </summary>
    public static bool ReadPinStatesFromChain(this IJTagDevice jtagdeviceIntf, IBSDLEntity argBSDLEntity)
    {
      object _argBSDLEntity = (object) argBSDLEntity;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      return jtagdeviceIntf.ReadPinStatesFromChain(_argBSDLEntity);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }
  } // of IJTagDeviceHelper

} // of namespace SCH
