/*
 * Reads a scan pin's direction, kind, pin mapping and indexed boundary cells. Direction and kind
 * are ints cast to enums without checks, and the mapping and cells are objects cast with as.
 */
namespace SCH
{
    public static class IScanPinHelper
    {
        /// <summary>
        /// Direction uses EDP.TPinElectrical rather than an SCH enum, so it shares its type with
        /// pin electrical values in the EDP namespace.
        /// </summary>
        public static EDP.TPinElectrical GetDirection(this SCH.IScanPin scanpinIntf)
        {
            int dmproxy_result = scanpinIntf.Internal_GetDirection();
            return (EDP.TPinElectrical)(dmproxy_result);
        }

        public static SCH.TScanPinKind GetKind(this SCH.IScanPin scanpinIntf)
        {
            int dmproxy_result = scanpinIntf.Internal_GetKind();
            return (SCH.TScanPinKind)(dmproxy_result);
        }

        /// <summary>
        /// Together with IPinMapping.GetScanPin, this links a pin and its mapping in both
        /// directions.
        /// </summary>
        public static SCH.IPinMapping GetPinMapping(this SCH.IScanPin scanpinIntf)
        {
            object dmproxy_result = scanpinIntf.Internal_GetPinMapping();
            return dmproxy_result as SCH.IPinMapping;
        }

        public static SCH.IBoundaryCell GetBoundaryCell(this SCH.IScanPin scanpinIntf, int argIndex)
        {
            object dmproxy_result = scanpinIntf.Internal_GetBoundaryCell(argIndex);
            return dmproxy_result as SCH.IBoundaryCell;
        }
    }
}
