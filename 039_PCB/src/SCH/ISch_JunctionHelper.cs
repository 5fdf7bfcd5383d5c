/*
 * Sets and reads a junction's size as TSize. The setter casts to int for the junction's member,
 * and the getter casts the returned int back to TSize without checking it.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_Junction.
    /// </summary>
    public static class ISch_JunctionHelper
    {
        public static void SetState_Size(this ISch_Junction sch_junctionIntf, TSize argSize)
        {
            int arg1 = (int)argSize;
            
            sch_junctionIntf.SetState_Size(arg1);
        }
        public static TSize GetState_Size(this ISch_Junction sch_junctionIntf)
        {
            int Data = sch_junctionIntf.Internal_GetState_Size();
            return (TSize)Data;
        }
    }
}
