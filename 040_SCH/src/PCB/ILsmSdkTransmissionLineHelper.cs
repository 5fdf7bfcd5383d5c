/*
 * Typed reads of one transmission line's settings and results. Interface-valued fields are
 * narrowed with as and then wrapped in a new LsmSdkTLId, LsmSdkNullableDouble or
 * LsmSdkTLElectricParams, so every call builds a fresh wrapper rather than returning a shared one.
 * The calculation mode is a plain enum cast. No unit conversion happens here, whatever the _mm
 * suffix.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkTransmissionLineHelper
    {
        public static LsmSdkTLId GetState_ID(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            // If the Internal_ value is not an ILsmSdkTLId, the as cast hands null to the
            // LsmSdkTLId constructor.
            return new LsmSdkTLId(lsmsdktransmissionlineIntf.Internal_GetState_ID() as ILsmSdkTLId);
        }

        public static TLsmSdkTLCalcMode GetState_CalcMode(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            // The integer is cast to TLsmSdkTLCalcMode without a range check, so unknown modes
            // pass through as unnamed values.
            return (TLsmSdkTLCalcMode)lsmsdktransmissionlineIntf.Internal_GetState_CalcMode();
        }

        public static LsmSdkNullableDouble GetState_TraceWidth_mm(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            // Every nullable double getter follows this pattern. new means the method itself never
            // returns null; a failed cast reaches the wrapper's constructor only as a null
            // argument.
            return new LsmSdkNullableDouble(lsmsdktransmissionlineIntf.Internal_GetState_TraceWidth_mm() as ILsmSdkNullableDouble);
        }

        public static LsmSdkNullableDouble GetState_EtchFactor(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            return new LsmSdkNullableDouble(lsmsdktransmissionlineIntf.Internal_GetState_EtchFactor() as ILsmSdkNullableDouble);
        }

        public static LsmSdkNullableDouble GetState_TraceGap_mm(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            return new LsmSdkNullableDouble(lsmsdktransmissionlineIntf.Internal_GetState_TraceGap_mm() as ILsmSdkNullableDouble);
        }

        public static LsmSdkTLElectricParams GetState_ElectricParameters(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            // The electric parameters come back as one wrapped object built around
            // ILsmSdkTLElectricParams, newly allocated on each call.
            return new LsmSdkTLElectricParams(lsmsdktransmissionlineIntf.Internal_GetState_ElectricParameters() as ILsmSdkTLElectricParams);
        }

        public static LsmSdkNullableDouble GetState_ImpedanceErrorPercent(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            // This is the same nullable double pattern, and no percentage scaling is applied here.
            return new LsmSdkNullableDouble(lsmsdktransmissionlineIntf.Internal_GetState_ImpedanceErrorPercent() as ILsmSdkNullableDouble);
        }

        public static LsmSdkNullableDouble GetState_CoatedHeight1_mm(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            // The two coated heights are read through separate Internal_ getters and wrapped
            // independently of each other.
            return new LsmSdkNullableDouble(lsmsdktransmissionlineIntf.Internal_GetState_CoatedHeight1_mm() as ILsmSdkNullableDouble);
        }

        public static LsmSdkNullableDouble GetState_CoatedHeight2_mm(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            return new LsmSdkNullableDouble(lsmsdktransmissionlineIntf.Internal_GetState_CoatedHeight2_mm() as ILsmSdkNullableDouble);
        }

        public static LsmSdkNullableDouble GetState_ClearanceToPlane_mm(this ILsmSdkTransmissionLine lsmsdktransmissionlineIntf /* this */)
        {
            // The clearance is read and wrapped exactly like the trace width, with no conversion.
            return new LsmSdkNullableDouble(lsmsdktransmissionlineIntf.Internal_GetState_ClearanceToPlane_mm() as ILsmSdkNullableDouble);
        }

    }
}
