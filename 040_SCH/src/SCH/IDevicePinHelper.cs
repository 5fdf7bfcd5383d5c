/*
 * Adds to IDevicePin an indexed GetIOStandard that narrows the result of Internal_GetIOStandard to
 * IDeviceIOStandard, giving null on a mismatch.
 */
namespace SCH
{
  public static class IDevicePinHelper
  {
    public static IDeviceIOStandard GetIOStandard(this IDevicePin devicepinIntf, int argIndex)
    {
      IDeviceIOStandard _GetIOStandard;
      _GetIOStandard = devicepinIntf.Internal_GetIOStandard(argIndex) as IDeviceIOStandard;
      return _GetIOStandard;
    }
  } // of IDevicePinHelper

} // of namespace SCH
