/*
 * Index and string-id lookups on a layer collection. Each forwards to an Internal_ call and
 * narrows the result to ILsmSdkLayer with as, so a mismatch yields null.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkLayerCollectionHelper
    {
        public static ILsmSdkLayer GetItem(this ILsmSdkLayerCollection lsmsdklayercollectionIntf /* this */, int argIndex)
        {
            return lsmsdklayercollectionIntf.Internal_GetItem(argIndex) as ILsmSdkLayer;
        }

        public static ILsmSdkLayer GetItemById(this ILsmSdkLayerCollection lsmsdklayercollectionIntf /* this */, string argId)
        {
            return lsmsdklayercollectionIntf.Internal_GetItemById(argId) as ILsmSdkLayer;
        }

    }
}
