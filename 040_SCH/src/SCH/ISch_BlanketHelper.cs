/*
 * Reads and writes a blanket's line style, sending it to the blanket as an integer and casting the
 * reported integer back.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_BlanketHelper
{
    public static void SetState_LineStyle(this ISch_Blanket sch_blanketIntf, TLineStyle argValue)
    {
        int i = (int)argValue;
        sch_blanketIntf.SetState_LineStyle(i);
    }

    public static TLineStyle GetState_LineStyle(this ISch_Blanket sch_blanketIntf)
    {
        return (TLineStyle)sch_blanketIntf.Internal_GetState_LineStyle();
    }
}
