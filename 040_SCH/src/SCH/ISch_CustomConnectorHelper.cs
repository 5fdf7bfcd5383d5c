/*
 * Passes a component to the connector's SetCustomMode, widened to object so the interface's own
 * member is called.
 */
using DXP;

namespace SCH
{
    public static class ISch_CustomConnectorHelper
    {
        public static void SetCustomMode(this ISch_CustomConnector sch_customconnectorIntf, ISch_Component argComponent)
        {
            object argComponentIntf = argComponent;
            sch_customconnectorIntf.SetCustomMode(argComponentIntf);
        }

    }
}
