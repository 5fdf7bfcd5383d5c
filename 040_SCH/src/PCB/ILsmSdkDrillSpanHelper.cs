/*
 * Reads a drill span's type as an integer and casts it, unchecked, to TLsmSdkDrillSpanType.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkDrillSpanHelper
    {
        public static TLsmSdkDrillSpanType GetState_Type(this ILsmSdkDrillSpan lsmsdkdrillspanIntf /* this */)
        {
            return (TLsmSdkDrillSpanType)lsmsdkdrillspanIntf.Internal_GetState_Type();
        }

    }
}
