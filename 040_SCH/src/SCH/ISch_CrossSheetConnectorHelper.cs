/*
 * Gets and sets a cross-sheet connector's style; the connector works in integers, so the setter
 * converts the style and the getter casts the reported value back without any check.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_CrossSheetConnectorHelper
{
    public static TCrossSheetConnectorStyle GetCrossSheetConnectorStyle(this ISch_CrossSheetConnector sch_crosssheetconnectorIntf)
    {
        return (TCrossSheetConnectorStyle)sch_crosssheetconnectorIntf.Internal_GetCrossSheetConnectorStyle();
    }

    public static void SetCrossSheetConnectorStyle(this ISch_CrossSheetConnector sch_crosssheetconnectorIntf, TCrossSheetConnectorStyle argValue)
    {
        int i = (int)argValue;
        sch_crosssheetconnectorIntf.SetCrossSheetConnectorStyle(i);
    }

}
