/*
 * Casts a via span's raw integer type to TLsmSdkViaSpanType with no validation.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkViaSpanHelper
    {
        public static TLsmSdkViaSpanType GetState_Type(this ILsmSdkViaSpan lsmsdkviaspanIntf /* this */)
        {
            return (TLsmSdkViaSpanType)lsmsdkviaspanIntf.Internal_GetState_Type();
        }

    }
}
