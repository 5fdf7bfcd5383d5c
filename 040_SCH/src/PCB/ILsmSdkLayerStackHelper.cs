/*
 * Typed view of one layer stack: its kind plus its layer, via span and drill span collections,
 * which callers then index with those collections' GetItem or GetItemById helpers. Collections are
 * narrowed with as, and the kind uses a plain enum cast.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkLayerStackHelper
    {
        /// <summary>
        /// The integer is cast to TLayerStackType without validation, so an unlisted value yields
        /// an unnamed enum value instead of an error.
        /// </summary>
        public static TLayerStackType GetState_Type(this ILsmSdkLayerStack lsmsdklayerstackIntf /* this */)
        {
            return (TLayerStackType)lsmsdklayerstackIntf.Internal_GetState_Type();
        }

        public static ILsmSdkLayerCollection GetState_Layers(this ILsmSdkLayerStack lsmsdklayerstackIntf /* this */)
        {
            return lsmsdklayerstackIntf.Internal_GetState_Layers() as ILsmSdkLayerCollection;
        }

        public static ILsmSdkViaSpanCollection GetState_ViaSpans(this ILsmSdkLayerStack lsmsdklayerstackIntf /* this */)
        {
            return lsmsdklayerstackIntf.Internal_GetState_ViaSpans() as ILsmSdkViaSpanCollection;
        }

        public static ILsmSdkDrillSpanCollection GetState_DrillSpans(this ILsmSdkLayerStack lsmsdklayerstackIntf /* this */)
        {
            return lsmsdklayerstackIntf.Internal_GetState_DrillSpans() as ILsmSdkDrillSpanCollection;
        }

    }
}
