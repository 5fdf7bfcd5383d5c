/*
 * Gives a blanket its line style as the TLineStyle enum. The setter casts the enum to int for the
 * blanket's int member, and the getter casts the returned int back without checking its range.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_Blanket.
    /// </summary>
    public static class ISch_BlanketHelper
    {
        public static void SetState_LineStyle(this ISch_Blanket sch_blanketIntf, TLineStyle argValue)
        {
            int arg1 = (int)argValue;
            
            sch_blanketIntf.SetState_LineStyle(arg1);
        }
        public static TLineStyle GetState_LineStyle(this ISch_Blanket sch_blanketIntf)
        {
            int Data = sch_blanketIntf.Internal_GetState_LineStyle();
            return (TLineStyle)Data;
        }
    }
}
