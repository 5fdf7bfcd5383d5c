/*
 * Index and string-id lookups on a via span collection. Each forwards to the Internal_ lookup and
 * narrows the result to ILsmSdkViaSpan with as, yielding null on a mismatch.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkViaSpanCollectionHelper
    {
        public static ILsmSdkViaSpan GetItem(this ILsmSdkViaSpanCollection lsmsdkviaspancollectionIntf /* this */, int argIndex)
        {
            return lsmsdkviaspancollectionIntf.Internal_GetItem(argIndex) as ILsmSdkViaSpan;
        }

        public static ILsmSdkViaSpan GetItemById(this ILsmSdkViaSpanCollection lsmsdkviaspancollectionIntf /* this */, string argId)
        {
            return lsmsdkviaspancollectionIntf.Internal_GetItemById(argId) as ILsmSdkViaSpan;
        }

    }
}
