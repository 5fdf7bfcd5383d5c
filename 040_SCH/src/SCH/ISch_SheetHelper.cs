namespace SCH;
/// <summary>Ref:SCH.ISch_Sheet Helper wrapper. adds tuning features.</summary>
public static class ISch_SheetHelper
{
    /// <summary>helper method to account for return type.</summary>
    public static IConnectionsArray? GetState_WireConnections(this ISch_Sheet sch_sheetIntf)
    {
        // Null is returned both when the raw call gives nothing and when the object is not an
        // IConnectionsArray.
        return sch_sheetIntf.Internal_GetState_WireConnections() as IConnectionsArray;
    }

    /// <summary>helper method to account for return type.</summary>
    public static IConnectionsArray? GetState_BusConnections(this ISch_Sheet sch_sheetIntf)
    {
        // Same null rule as the wire connections getter.
        return sch_sheetIntf.Internal_GetState_BusConnections() as IConnectionsArray;
    }
}
