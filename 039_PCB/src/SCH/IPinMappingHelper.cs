/*
 * Gets the scan pin that a pin mapping refers to, with as turning a result of another type into
 * null.
 */
namespace SCH
{
    public static class IPinMappingHelper
    {
        public static SCH.IScanPin GetScanPin(this SCH.IPinMapping pinmappingIntf)
        {
            object dmproxy_result = pinmappingIntf.Internal_GetScanPin();
            return dmproxy_result as SCH.IScanPin;
        }
    }
}
