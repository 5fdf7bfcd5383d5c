/*
 * Gets and sets a junction's size, converting it to the integer the junction takes and casting the
 * reported integer back.
 */
using DXP;
using EDP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_JunctionHelper
{
    public static void SetState_Size(this ISch_Junction sch_junctionIntf, TSize argSize)
    {
        int i = (int)argSize;
        sch_junctionIntf.SetState_Size(i);
    }

    public static TSize GetState_Size(this ISch_Junction sch_junctionIntf)
    {
        return (TSize)sch_junctionIntf.Internal_GetState_Size();
    }
}
