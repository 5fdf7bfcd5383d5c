/*
 * Typed entry point to a stackup: two enum-valued settings and three collections (layer stacks,
 * impedance profiles, transmission lines) that lead on to the other collection helpers. The enum
 * getters cast the raw integer directly. The collection getters narrow with as, so a result of the
 * wrong type is null rather than an exception.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkStackupHelper
    {
        public static TLsmSdkStackupType GetState_Type(this ILsmSdkStackup lsmsdkstackupIntf /* this */)
        {
            return (TLsmSdkStackupType)lsmsdkstackupIntf.Internal_GetState_Type();
        }

        /// <summary>
        /// Like GetState_Type, the roughness model arrives as an integer and is cast, unchecked, to
        /// TLsmSdkRoughnessModelType.
        /// </summary>
        public static TLsmSdkRoughnessModelType GetState_RoughnessModelType(this ILsmSdkStackup lsmsdkstackupIntf /* this */)
        {
            return (TLsmSdkRoughnessModelType)lsmsdkstackupIntf.Internal_GetState_RoughnessModelType();
        }

        /// <summary>
        /// The returned collection is what ILsmSdkLayerStackCollectionHelper's GetItem and
        /// GetItemById operate on.
        /// </summary>
        public static ILsmSdkLayerStackCollection GetState_Stacks(this ILsmSdkStackup lsmsdkstackupIntf /* this */)
        {
            return lsmsdkstackupIntf.Internal_GetState_Stacks() as ILsmSdkLayerStackCollection;
        }

        public static ILsmSdkImpedanceProfileCollection GetState_ImpedanceProfiles(this ILsmSdkStackup lsmsdkstackupIntf /* this */)
        {
            return lsmsdkstackupIntf.Internal_GetState_ImpedanceProfiles() as ILsmSdkImpedanceProfileCollection;
        }

        public static ILsmSdkTransmissionLineCollection GetState_TransmissionLines(this ILsmSdkStackup lsmsdkstackupIntf /* this */)
        {
            return lsmsdkstackupIntf.Internal_GetState_TransmissionLines() as ILsmSdkTransmissionLineCollection;
        }

    }
}
