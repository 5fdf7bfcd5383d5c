/*
 * Typed lookups into an impedance profile collection, by index or by string id. Each narrows the
 * result of its Internal_ call with as.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkImpedanceProfileCollectionHelper
    {
        public static ILsmSdkImpedanceProfile GetItem(this ILsmSdkImpedanceProfileCollection lsmsdkimpedanceprofilecollectionIntf /* this */, int argIndex)
        {
            return lsmsdkimpedanceprofilecollectionIntf.Internal_GetItem(argIndex) as ILsmSdkImpedanceProfile;
        }

        /// <summary>
        /// Any returned object that is not an ILsmSdkImpedanceProfile, including null, becomes null
        /// here rather than throwing.
        /// </summary>
        public static ILsmSdkImpedanceProfile GetItemById(this ILsmSdkImpedanceProfileCollection lsmsdkimpedanceprofilecollectionIntf /* this */, string argId)
        {
            return lsmsdkimpedanceprofilecollectionIntf.Internal_GetItemById(argId) as ILsmSdkImpedanceProfile;
        }

    }
}
