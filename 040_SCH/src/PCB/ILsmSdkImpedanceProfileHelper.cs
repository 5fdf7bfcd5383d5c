/*
 * Casts an impedance profile's raw integer type to TLsmSdkImpedanceProfileType with no range
 * check.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkImpedanceProfileHelper
    {
        public static TLsmSdkImpedanceProfileType GetState_Type(this ILsmSdkImpedanceProfile lsmsdkimpedanceprofileIntf /* this */)
        {
            return (TLsmSdkImpedanceProfileType)lsmsdkimpedanceprofileIntf.Internal_GetState_Type();
        }

    }
}
