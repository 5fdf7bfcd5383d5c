/*
 * Lookups on a schematic implementation: a map definer found by an interface designator string,
 * and a model datafile link found by an int index. Each result is cast with as to its interface,
 * so an absent or mismatched result is null.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_ImplementationHelper
    {
        public static  ISch_MapDefiner GetState_SchDefinerByInterfaceDesignator(this ISch_Implementation sch_implementationIntf, string argS)
        {
          return sch_implementationIntf.Internal_GetState_SchDefinerByInterfaceDesignator(argS)
            as ISch_MapDefiner;
        }

        public static  ISch_ModelDatafileLink GetState_SchDatafileLink(this ISch_Implementation sch_implementationIntf, int argI)
        {
          return sch_implementationIntf.Internal_GetState_SchDatafileLink(argI)
            as ISch_ModelDatafileLink;
        }
    }
}
