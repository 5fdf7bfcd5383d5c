/*
 * Maps a cross-sheet connector's style between TCrossSheetConnectorStyle and the int the connector
 * stores. The getter casts the Internal_ int to the enum and the setter casts the enum to int, and
 * neither side checks that the number names a defined member.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_CrossSheetConnector.
    /// </summary>
    public static class ISch_CrossSheetConnectorHelper
    {
        public static TCrossSheetConnectorStyle GetCrossSheetConnectorStyle(this ISch_CrossSheetConnector sch_crosssheetconnectorIntf)
        {
            int Data = sch_crosssheetconnectorIntf.Internal_GetCrossSheetConnectorStyle();
            return (TCrossSheetConnectorStyle)Data;
        }
        public static void SetCrossSheetConnectorStyle(this ISch_CrossSheetConnector sch_crosssheetconnectorIntf, TCrossSheetConnectorStyle argValue)
        {
            int arg1 = (int)argValue;
            
            sch_crosssheetconnectorIntf.SetCrossSheetConnectorStyle(arg1);
        }
    }
}
