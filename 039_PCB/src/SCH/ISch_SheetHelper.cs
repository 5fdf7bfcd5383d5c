/*
 * Gets a sheet's wire and bus connection arrays, each from its own Internal_ member. Each is
 * narrowed with as, so a result of another type becomes null.
 */
namespace SCH
{
    public static class ISch_SheetHelper
    {
        public static IConnectionsArray GetState_WireConnections(this ISch_Sheet sch_sheetIntf)
        {
            object methodReturnValue = sch_sheetIntf.Internal_GetState_WireConnections();
            return methodReturnValue as IConnectionsArray;
        }
        
        public static IConnectionsArray GetState_BusConnections(this ISch_Sheet sch_sheetIntf)
        {
            object methodReturnValue = sch_sheetIntf.Internal_GetState_BusConnections();
            return methodReturnValue as IConnectionsArray;
        }
    }
}
