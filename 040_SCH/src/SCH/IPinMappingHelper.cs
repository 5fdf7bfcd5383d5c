/*
 * Narrows the scan pin of an IPinMapping to IScanPin, giving null on a mismatch;
 * IScanPinHelper.GetPinMapping goes the other way.
 */
namespace SCH
{
  public static class IPinMappingHelper
  {
    public static IScanPin GetScanPin(this IPinMapping pinmappingIntf)
    {
      IScanPin _GetScanPin;
      _GetScanPin = pinmappingIntf.Internal_GetScanPin() as IScanPin;
      return _GetScanPin;
    }
  } // of IPinMappingHelper

} // of namespace SCH
