/*
 * Typed getters and setters for a schematic port's arrow style, I/O type, text alignment, text
 * color, border width, connected end and harness color. Enum-like values are sent to the port as
 * integers and come back through an unchecked cast. The two colors are plain integers passed
 * through unchanged. Each getter mirrors a setter, and nothing is cached or validated here.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_PortHelper
{
    public static void SetState_Style(this ISch_Port sch_portIntf, TPortArrowStyle argValue)
    {
        int i = (int)argValue;
        sch_portIntf.SetState_Style(i);
    }

    public static void SetState_IOType(this ISch_Port sch_portIntf, TPortIO argValue)
    {
        int i = (int)argValue;
        sch_portIntf.SetState_IOType(i);
    }

    public static void SetState_Alignment(this ISch_Port sch_portIntf, THorizontalAlign argValue)
    {
        int i = (int)argValue;
        sch_portIntf.SetState_Alignment(i);
    }

    /// <summary>
    /// Text color needs no conversion; the integer is forwarded as given.
    /// </summary>
    public static void SetState_TextColor(this ISch_Port sch_portIntf, int argValue)
    {
        int i = argValue;
        sch_portIntf.SetState_TextColor(i);
    }

    /// <summary>
    /// Border width uses the same TSize-to-integer conversion as the line widths elsewhere in these
    /// helpers.
    /// </summary>
    public static void SetState_BorderWidth(this ISch_Port sch_portIntf, TSize argValue)
    {
        int i = (int)argValue;
        sch_portIntf.SetState_BorderWidth(i);
    }

    public static void SetState_ConnectedEnd(this ISch_Port sch_portIntf, TPortConnectedEnd argValue)
    {
        int i = (int)argValue;
        sch_portIntf.SetState_ConnectedEnd(i);
    }

    public static TPortArrowStyle GetState_Style(this ISch_Port sch_portIntf)
    {
        return (TPortArrowStyle)sch_portIntf.Internal_GetState_Style();
    }

    public static TPortIO GetState_IOType(this ISch_Port sch_portIntf)
    {
        return (TPortIO)sch_portIntf.Internal_GetState_IOType();
    }

    public static THorizontalAlign GetState_Alignment(this ISch_Port sch_portIntf)
    {
        return (THorizontalAlign)sch_portIntf.Internal_GetState_Alignment();
    }

    public static int GetState_TextColor(this ISch_Port sch_portIntf)
    {
        return sch_portIntf.Internal_GetState_TextColor();
    }

    public static TSize GetState_BorderWidth(this ISch_Port sch_portIntf)
    {
        return (TSize)sch_portIntf.Internal_GetState_BorderWidth();
    }

    /// <summary>
    /// An integer the port reports outside the known connected-end values is still cast and
    /// returned, not rejected.
    /// </summary>
    public static TPortConnectedEnd GetState_ConnectedEnd(this ISch_Port sch_portIntf)
    {
        return (TPortConnectedEnd)sch_portIntf.Internal_GetState_ConnectedEnd();
    }

    /// <summary>
    /// Harness color is also a raw integer and is handled like the text color.
    /// </summary>
    public static void SetState_HarnessColor(this ISch_Port sch_portIntf, int argValue)
    {
        int i = argValue;
        sch_portIntf.SetState_HarnessColor(i);
    }

    public static int GetState_HarnessColor(this ISch_Port sch_portIntf)
    {
        return sch_portIntf.Internal_GetState_HarnessColor();
    }
}
