/*
 * Adds typed accessors to layer mappings and layer maps. A mapping's PCB layer is read and written
 * either as a TV6_Layer enum, converted to and from int, or as a V7_LayerBase wrapped around an
 * IV7_Layer. Mappings are fetched by index, added or found by name on a map and cast to
 * ILayerMapping, giving null when the result is not one.
 */
namespace PCB
{
    public static class ILayerMappingHelper
    {
        public static TV6_Layer Get_MappedPCBLayer(this ILayerMapping layermappingIntf)
        {
            int retValue = layermappingIntf.Internal_Get_MappedPCBLayer();

            // The int is cast without a range check, so a value with no named TV6_Layer member
            // still comes through.
            return (TV6_Layer)retValue;
        }
        public static void Set_MappedPCBLayer(this ILayerMapping layermappingIntf, TV6_Layer argValue)
        {
            int argValue_I = (int)argValue;

            layermappingIntf.Set_MappedPCBLayer(argValue_I);
        }
        public static V7_LayerBase Get_MappedPCBLayer_V7(this ILayerMapping layermappingIntf)
        {
            object retValue = layermappingIntf.Internal_Get_MappedPCBLayer_V7();

            // A V7_LayerBase is built even when the returned object is not an IV7_Layer and the
            // cast gives null.
            return new V7_LayerBase(retValue as IV7_Layer);
        }
        public static void Set_MappedPCBLayer_V7(this ILayerMapping layermappingIntf, V7_LayerBase argValue)
        {
            IV7_Layer argValue_I = argValue;

            layermappingIntf.Set_MappedPCBLayer_V7(argValue_I);
        }
        public static void CopyTo(this ILayerMapping layermappingIntf, ILayerMapping argLayerMapping)
        {
            object argLayerMapping_Ignored = argLayerMapping;

            layermappingIntf.CopyTo(argLayerMapping_Ignored);
        }
    }

    public static class ILayerMapHelper
    {

        public static ILayerMapping Get_Mapping(this ILayerMap layermapIntf, int argIndex)
        {
            object retValue = layermapIntf.Internal_Get_Mapping(argIndex);

            return (retValue as ILayerMapping);
        }
        public static ILayerMapping AddMapping(this ILayerMap layermapIntf)
        {
            object retValue = layermapIntf.Internal_AddMapping();

            return (retValue as ILayerMapping);
        }
        public static ILayerMapping FindMappingByName(this ILayerMap layermapIntf, string argLayerName)
        {
            object retValue = layermapIntf.Internal_FindMappingByName(argLayerName);

            return (retValue as ILayerMapping);
        }
    }
}
