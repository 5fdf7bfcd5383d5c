using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description:  Interface of Connection objects, which are used for making a connection
    //                between two wires 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IConnection
    {
        // Description:  Location of Connection on a sheet 
        [DispId(502515)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DXP.IPoint Internal_GetState_Location();
        // Description:  The number of connecting objects 
        [DispId(502516)]
        int GetState_ObjectsCount();
        // Description:   	Determines whether or not connection is manually made 
        [DispId(502517)]
        bool GetState_IsManualJunction();
        /// <summary>
        /// Moves the connection point; the connecting objects are not re-evaluated by this setter.
        /// </summary>
        [DispId(502518)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Location(DXP.IPoint argValue);
        /// <summary>
        /// Stores the count directly; nothing here checks it against the objects actually touching
        /// the point.
        /// </summary>
        [DispId(502519)]
        void SetState_ObjectsCount(int argValue);
        /// <summary>
        /// Marks the junction as user placed rather than automatic.
        /// </summary>
        [DispId(502520)]
        void SetState_IsManualJunction(bool argValue);
        /// <summary>
        /// Size of the drawn junction, in internal units.
        /// </summary>
        [DispId(502521)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Size();
        /// <summary>
        /// Same value that AddConnectionXY_WithSize sets when the connection is created.
        /// </summary>
        [DispId(502522)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Size(int argValue);
    }
}
