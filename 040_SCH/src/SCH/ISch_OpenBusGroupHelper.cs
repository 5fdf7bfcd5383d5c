/*
 * Gets and sets an OpenBus group's orientation, converting between the rotation type and the
 * integer the group member takes and reports.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_OpenBusGroupHelper
{
    public static void SetState_Orientation(this ISch_OpenBusGroup sch_openbusgroupIntf, TRotationBy90 argValue)
    {
        int i = (int)argValue;
        sch_openbusgroupIntf.SetState_Orientation(i);
    }

    public static TRotationBy90 GetState_Orientation(this ISch_OpenBusGroup sch_openbusgroupIntf)
    {
        return (TRotationBy90)sch_openbusgroupIntf.Internal_GetState_Orientation();
    }
}
