/*
 * Typed lookups into a drill span collection, by position or by string id. Each forwards to the
 * collection's Internal_ lookup and casts with as, so an object that is not an ILsmSdkDrillSpan
 * comes back as null.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkDrillSpanCollectionHelper
    {
        public static ILsmSdkDrillSpan GetItem(this ILsmSdkDrillSpanCollection lsmsdkdrillspancollectionIntf /* this */, int argIndex)
        {
            return lsmsdkdrillspancollectionIntf.Internal_GetItem(argIndex) as ILsmSdkDrillSpan;
        }

        public static ILsmSdkDrillSpan GetItemById(this ILsmSdkDrillSpanCollection lsmsdkdrillspancollectionIntf /* this */, string argId)
        {
            return lsmsdkdrillspancollectionIntf.Internal_GetItemById(argId) as ILsmSdkDrillSpan;
        }

    }
}
