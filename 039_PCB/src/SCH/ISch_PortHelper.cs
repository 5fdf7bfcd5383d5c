/*
 * Typed wrappers for a schematic port. Arrow style, I/O type, alignment, border width and
 * connected end are cast between their enums and int, while the text and harness colours pass
 * through as ints. Each getter reads its value through the port's matching Internal_ member, and
 * each setter hands its converted value to the port's own member. No state lives here, and the
 * wrappers need no call order.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_Port.
    /// </summary>
    public static class ISch_PortHelper
    {
        /// <summary>
        /// Casting to int is what lets the call reach the port's int member, since the enum has no
        /// implicit conversion to int.
        /// </summary>
        public static void SetState_Style(this ISch_Port sch_portIntf, TPortArrowStyle argValue)
        {
            int arg1 = (int)argValue;
            
            sch_portIntf.SetState_Style(arg1);
        }
        public static void SetState_IOType(this ISch_Port sch_portIntf, TPortIO argValue)
        {
            int arg1 = (int)argValue;
            
            sch_portIntf.SetState_IOType(arg1);
        }
        public static void SetState_Alignment(this ISch_Port sch_portIntf, THorizontalAlign argValue)
        {
            int arg1 = (int)argValue;
            
            sch_portIntf.SetState_Alignment(arg1);
        }
        /// <summary>
        /// The colour is already an int, so it is forwarded unchanged.
        /// </summary>
        public static void SetState_TextColor(this ISch_Port sch_portIntf, int argValue)
        {
            int arg1 = argValue;

            sch_portIntf.SetState_TextColor(arg1);
        }
        public static void SetState_BorderWidth(this ISch_Port sch_portIntf, TSize argValue)
        {
            int arg1 = (int)argValue;
            
            sch_portIntf.SetState_BorderWidth(arg1);
        }
        /// <summary>
        /// The TPortConnectedEnd is sent as int; as with the other setters, there is no check that
        /// it names a defined member.
        /// </summary>
        public static void SetState_ConnectedEnd(this ISch_Port sch_portIntf, TPortConnectedEnd argValue)
        {
            int arg1 = (int)argValue;
            
            sch_portIntf.SetState_ConnectedEnd(arg1);
        }
        public static TPortArrowStyle GetState_Style(this ISch_Port sch_portIntf)
        {
            int Data = sch_portIntf.Internal_GetState_Style();
            return (TPortArrowStyle)Data;
        }
        /// <summary>
        /// Casts the returned int to TPortIO without validation; for example, 5 with no matching
        /// member comes back as an unnamed TPortIO of 5.
        /// </summary>
        public static TPortIO GetState_IOType(this ISch_Port sch_portIntf)
        {
            int Data = sch_portIntf.Internal_GetState_IOType();
            return (TPortIO)Data;
        }
        public static THorizontalAlign GetState_Alignment(this ISch_Port sch_portIntf)
        {
            int Data = sch_portIntf.Internal_GetState_Alignment();
            return (THorizontalAlign)Data;
        }
        public static int GetState_TextColor(this ISch_Port sch_portIntf)
        {
            int Data = sch_portIntf.Internal_GetState_TextColor();
            return Data;
        }
        public static TSize GetState_BorderWidth(this ISch_Port sch_portIntf)
        {
            int Data = sch_portIntf.Internal_GetState_BorderWidth();
            return (TSize)Data;
        }
        public static TPortConnectedEnd GetState_ConnectedEnd(this ISch_Port sch_portIntf)
        {
            int Data = sch_portIntf.Internal_GetState_ConnectedEnd();
            return (TPortConnectedEnd)Data;
        }
        /// <summary>
        /// The harness colour is a separate int from the text colour above and goes through its own
        /// member.
        /// </summary>
        public static void SetState_HarnessColor(this ISch_Port sch_portIntf, int argValue)
        {
            int arg1 = argValue;
            
            sch_portIntf.SetState_HarnessColor(arg1);
        }
        public static int GetState_HarnessColor(this ISch_Port sch_portIntf)
        {
            int Data = sch_portIntf.Internal_GetState_HarnessColor();
            return Data;
        }
    }
}
