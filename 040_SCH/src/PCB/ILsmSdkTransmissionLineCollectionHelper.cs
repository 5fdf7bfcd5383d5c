/*
 * Typed lookups into a transmission line collection, by index or by LsmSdkTLId. Results are
 * narrowed to ILsmSdkTransmissionLine with as.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class ILsmSdkTransmissionLineCollectionHelper
    {
        public static ILsmSdkTransmissionLine GetItem(this ILsmSdkTransmissionLineCollection lsmsdktransmissionlinecollectionIntf /* this */, int argIndex)
        {
            return lsmsdktransmissionlinecollectionIntf.Internal_GetItem(argIndex) as ILsmSdkTransmissionLine;
        }

        public static ILsmSdkTransmissionLine GetItemById(this ILsmSdkTransmissionLineCollection lsmsdktransmissionlinecollectionIntf /* this */, LsmSdkTLId argId)
        {
            // The id wrapper reaches the Internal_ lookup through an implicit conversion to
            // ILsmSdkTLId. The value from a line's GetState_ID can be passed straight in.
            ILsmSdkTLId argId_Convert = argId;
            return lsmsdktransmissionlinecollectionIntf.Internal_GetItemById(argId_Convert) as ILsmSdkTransmissionLine;
        }

    }
}
