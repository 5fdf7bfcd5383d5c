/*
 * Typed lookups into a layer stack collection: GetItem takes a position and GetItemById takes a
 * string id. Both cast the untyped Internal_ result to ILsmSdkLayerStack with as, giving null on a
 * mismatch.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkLayerStackCollectionHelper
    {
        public static ILsmSdkLayerStack GetItem(this ILsmSdkLayerStackCollection lsmsdklayerstackcollectionIntf /* this */, int argIndex)
        {
            return lsmsdklayerstackcollectionIntf.Internal_GetItem(argIndex) as ILsmSdkLayerStack;
        }

        public static ILsmSdkLayerStack GetItemById(this ILsmSdkLayerStackCollection lsmsdklayerstackcollectionIntf /* this */, string argId)
        {
            return lsmsdklayerstackcollectionIntf.Internal_GetItemById(argId) as ILsmSdkLayerStack;
        }

    }
}
