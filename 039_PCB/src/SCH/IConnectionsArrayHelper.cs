/*
 * Typed extension methods over a connections array: adding connections at a point, removing those
 * at a point or along a line, and looking one up by location or by index. Lookups come back as
 * object from the Internal_ members and are narrowed to IConnection. The TSize argument of
 * AddConnectionXY_WithSize is sent as its integer value.
 */
using System;

namespace SCH
{
    public static class IConnectionsArrayHelper
    {
        public static void AddConnection(this IConnectionsArray connectionsarrayIntf, DXP.Point argLocation)
        {
            DXP.Point inputArgLocation = argLocation;
            connectionsarrayIntf.AddConnection(inputArgLocation);
        }
        
        /// <summary>
        /// Returns the interface's Boolean unchanged, so its meaning is set by the array itself.
        /// </summary>
        public static Boolean RemoveAllConnectionsAt(this IConnectionsArray connectionsarrayIntf, DXP.Point argLocation)
        {
            DXP.Point inputArgLocation = argLocation;
            Boolean methodReturnValue = connectionsarrayIntf.RemoveAllConnectionsAt(inputArgLocation);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// The line is given by its two end points, argL1 and argL2, which are passed in that
        /// order.
        /// </summary>
        public static Boolean RemoveAllConnectionsForLine(this IConnectionsArray connectionsarrayIntf, DXP.Point argL1, DXP.Point argL2)
        {
            DXP.Point inputArgL1 = argL1;
            DXP.Point inputArgL2 = argL2;
            Boolean methodReturnValue = connectionsarrayIntf.RemoveAllConnectionsForLine(inputArgL1, inputArgL2);        
            return methodReturnValue;
        }
        
        public static IConnection GetConnectionAt(this IConnectionsArray connectionsarrayIntf, DXP.Point argLocation)
        {
            DXP.Point inputArgLocation = argLocation;
            object methodReturnValue = connectionsarrayIntf.Internal_GetConnectionAt(inputArgLocation);
            // The as cast gives null, not an exception, when the result is null or not an
            // IConnection, so check for null before using the connection.
            return methodReturnValue as IConnection;
        }
        
        public static IConnection GetState_Connection(this IConnectionsArray connectionsarrayIntf, Int32 argIndex)
        {
            // The index is passed through unchanged; any range rule belongs to the underlying
            // array, not to this wrapper.
            object methodReturnValue = connectionsarrayIntf.Internal_GetState_Connection(argIndex);
            return methodReturnValue as IConnection;
        }

        public static void AddConnectionXY_WithSize(this IConnectionsArray connectionsarrayIntf, Int32 argx, Int32 argy, TSize argSize)
        {
            Int32 inputArgx = argx;
            Int32 inputArgy = argy;
            // Only the size is converted; x and y go through as plain Int32 values.
            int inputArgSize = (int)argSize;
            connectionsarrayIntf.AddConnectionXY_WithSize(inputArgx, inputArgy, inputArgSize);
        }
    }
}
