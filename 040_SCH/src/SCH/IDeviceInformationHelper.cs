/*
 * Typed accessors on IDeviceInformation that fetch the device's IBSDLEntity, an indexed IDevicePin
 * and an indexed IDeviceIOStandard. Each result is narrowed with an as cast, so a result of
 * another type comes back as null.
 */
namespace SCH
{
  public static class IDeviceInformationHelper
  {
    public static IBSDLEntity GetBSDLEntity(this IDeviceInformation deviceinformationIntf)
    {
      IBSDLEntity _GetBSDLEntity;
      _GetBSDLEntity = deviceinformationIntf.Internal_GetBSDLEntity() as IBSDLEntity;
      return _GetBSDLEntity;
    }

    /// <summary>
    /// No bounds check happens here; argIndex goes straight to Internal_GetDevicePin.
    /// </summary>
    public static IDevicePin GetDevicePin(this IDeviceInformation deviceinformationIntf, int argIndex)
    {
      IDevicePin _GetDevicePin;
      _GetDevicePin = deviceinformationIntf.Internal_GetDevicePin(argIndex) as IDevicePin;
      return _GetDevicePin;
    }

    public static IDeviceIOStandard GetIOStandard(this IDeviceInformation deviceinformationIntf, int argIndex)
    {
      IDeviceIOStandard _GetIOStandard;
      _GetIOStandard = deviceinformationIntf.Internal_GetIOStandard(argIndex) as IDeviceIOStandard;
      return _GetIOStandard;
    }
  } // of IDeviceInformationHelper

} // of namespace SCH
