namespace SCH;

/// <summary>Ref:SCH.IConnectionsArray Helper wrapper. adds tuning features.</summary>
public static class IConnectionsArrayHelper
{
    /// <summary>helper method to account for DXP.Point args.</summary>
    public static void AddConnection(this IConnectionsArray connectionsarrayIntf, DXP.Point argLocation)
    {
        // The struct is converted to the interface first so the call binds to the raw IPoint
        // overload instead of recursing into this extension.
        DXP.IPoint iArgLocation = argLocation;
        // Forwarded unchanged; no validation of the coordinates happens here.
        connectionsarrayIntf.AddConnection(iArgLocation);

    }

    /// <summary>helper method to account for DXP.Point args.</summary>
    public static bool RemoveAllConnectionsAt(this IConnectionsArray connectionsarrayIntf, DXP.Point argLocation)
    {
        // Same conversion as AddConnection, so the raw overload taking DXP.IPoint is chosen.
        DXP.IPoint iArgLocation = argLocation;
        return connectionsarrayIntf.RemoveAllConnectionsAt(iArgLocation);

    }

    /// <summary>helper method to account for DXP.Point args.</summary>
    public static bool RemoveAllConnectionsForLine(this IConnectionsArray connectionsarrayIntf, DXP.Point argL1, DXP.Point argL2)
    {
        // Both ends are converted separately; the order L1 then L2 is passed through as given.
        DXP.IPoint iArgL1 = argL1;
        DXP.IPoint iArgL2 = argL2;
        return connectionsarrayIntf.RemoveAllConnectionsForLine(iArgL1, iArgL2);
    }

    /// <summary>helper method to account for DXP.Point args and return type.</summary>
    public static IConnection? GetConnectionAt(this IConnectionsArray connectionsarrayIntf, DXP.Point argLocation)
    {
        // The raw lookup returns an untyped object; the "as" cast yields null when nothing matches
        // or the type differs, never an exception.
        DXP.IPoint iArgLocation = argLocation;
        return connectionsarrayIntf.Internal_GetConnectionAt(iArgLocation) as IConnection;
    }

    /// <summary>helper method to account for return type.</summary>
    public static IConnection? GetState_Connection(this IConnectionsArray connectionsarrayIntf, int argIndex)
    {
        // The index is forwarded without range checks, so bounds handling is whatever the raw call
        // does.
        return connectionsarrayIntf.Internal_GetState_Connection(argIndex) as IConnection;
    }

    /// <summary>wrapper to automatically cast TSize(enum) to int.</summary>
    public static void AddConnectionXY_WithSize(this IConnectionsArray connectionsarrayIntf, int argx, int argy, TSize argSize)
    {
        // The enum's underlying number is sent as is; an undefined TSize value still passes
        // through.
        int tsizeAsInt = (int)argSize;
        connectionsarrayIntf.AddConnectionXY_WithSize(argx, argy, tsizeAsInt);
    }
}
