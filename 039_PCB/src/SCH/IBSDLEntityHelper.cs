/*
 * Gives typed access to the parts of an IBSDLEntity. Each extension method calls the matching
 * Internal_ member on the entity, which returns an untyped object or int, and converts it to the
 * SCH interface or enum the caller expects. Object results are cast with as, so a result of
 * another type, or null, reaches the caller as null rather than raising an exception. The
 * index-taking getters pass the index through untouched, and the entity sets which indexes are
 * valid.
 */
namespace SCH
{
    public static class IBSDLEntityHelper
    {
        public static SCH.IScanPin GetPin(this SCH.IBSDLEntity bsdlentityIntf, int argIndex)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetPin(argIndex);
            return dmproxy_result as SCH.IScanPin;
        }

        public static SCH.IPinMapping GetPinMapping(this SCH.IBSDLEntity bsdlentityIntf, int argIndex)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetPinMapping(argIndex);
            return dmproxy_result as SCH.IPinMapping;
        }

        public static SCH.IBoundaryCell GetBoundaryCell(this SCH.IBSDLEntity bsdlentityIntf, int argIndex)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetBoundaryCell(argIndex);
            return dmproxy_result as SCH.IBoundaryCell;
        }

        public static SCH.IInstructionOpCode GetInstructionOpcode(this SCH.IBSDLEntity bsdlentityIntf, int argIndex)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetInstructionOpcode(argIndex);
            return dmproxy_result as SCH.IInstructionOpCode;
        }

        public static SCH.IRegisterAssociation GetRegisterAssociation(this SCH.IBSDLEntity bsdlentityIntf, int argIndex)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetRegisterAssociation(argIndex);
            return dmproxy_result as SCH.IRegisterAssociation;
        }

        /// <summary>
        /// The five signal-pin getters from here down take no index and each goes through its own
        /// Internal_ member, with the same as-cast rule as the indexed getters above.
        /// </summary>
        public static SCH.IScanPin GetPin_TDI(this SCH.IBSDLEntity bsdlentityIntf)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetPin_TDI();
            return dmproxy_result as SCH.IScanPin;
        }

        public static SCH.IScanPin GetPin_TDO(this SCH.IBSDLEntity bsdlentityIntf)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetPin_TDO();
            return dmproxy_result as SCH.IScanPin;
        }

        public static SCH.IScanPin GetPin_TMS(this SCH.IBSDLEntity bsdlentityIntf)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetPin_TMS();
            return dmproxy_result as SCH.IScanPin;
        }

        public static SCH.IScanPin GetPin_TCK(this SCH.IBSDLEntity bsdlentityIntf)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetPin_TCK();
            return dmproxy_result as SCH.IScanPin;
        }

        public static SCH.IScanPin GetPin_TRST(this SCH.IBSDLEntity bsdlentityIntf)
        {
            object dmproxy_result = bsdlentityIntf.Internal_GetPin_TRST();
            return dmproxy_result as SCH.IScanPin;
        }

        /// <summary>
        /// The int is converted without a check, so any value the entity returns becomes a
        /// TScanClockHaltMode, including values with no named member; a switch over the result must
        /// allow for those.
        /// </summary>
        public static SCH.TScanClockHaltMode GetScanClockHaltMode(this SCH.IBSDLEntity bsdlentityIntf)
        {
            int dmproxy_result = bsdlentityIntf.Internal_GetScanClockHaltMode();
            return (SCH.TScanClockHaltMode)(dmproxy_result);
        }
    }
}
