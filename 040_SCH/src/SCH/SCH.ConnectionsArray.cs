using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description: 	Interface of the class of Array of SchConnections 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IConnectionsArray
    {
        // Description:  Adds a new connection to the array at specified location 
        [DispId(502523)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddConnection(DXP.IPoint argLocation);
        // Description:  Adds a new connection to the array at specified X, Y location 
        [DispId(502524)]
        void AddConnectionXY(int argx, int argy);
        // Description:  Resets all connections in this array. All connections within this 
        //                array will be deleted as a result of this method callng 
        [DispId(502525)]
        void ResetAllConnections();
        // Description:  Sets the status of all connections in the array to be graphically 
        //                invalidated 
        [DispId(502526)]
        void GraphicallyInvalidate();
        // Description:   	Removes all connections at the specified location. Returns 
        //                true if removal succeeded and false if no connections were at that location 
        [DispId(502527)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool RemoveAllConnectionsAt(DXP.IPoint argLocation);
        // Description: 	Removes all connections contacting the specified line 
        //                defined by specified two points and returns number of removed objects 
        [DispId(502528)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool RemoveAllConnectionsForLine(DXP.IPoint argL1, DXP.IPoint argL2);
        // Description:  Provides specified connection at the specified coordinates 
        [DispId(502529)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetConnectionAt(DXP.IPoint argLocation);
        // Description:  Gets count of connections currently handling in this array class 
        [DispId(502530)]
        int GetState_ConnectionsCount();
        // Description:  Gets connection at specified index 
        [DispId(502531)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Connection(int argIndex);
        // Description:   	The same as AddConnectionXY, but with "Size" argument also
        [DispId(502532)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddConnectionXY_WithSize(int argx, int argy, int argSize);
    }
}
