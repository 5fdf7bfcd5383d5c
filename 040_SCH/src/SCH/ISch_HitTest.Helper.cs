/*
 * Fetches the hit object at a given index from a hit test, casting it to ISch_GraphicalObject so
 * that a missing or non-graphical entry comes back as null.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_HitTestHelper
    {
        public static  ISch_GraphicalObject GetState_HitObject(this ISch_HitTest sch_hittestIntf, int argI)
        {
          return sch_hittestIntf.Internal_GetState_HitObject(argI)
            as ISch_GraphicalObject;
        }
    }
}
