/*
 * Typed wrappers over IPCB_Primitive. They cover its links to board, net, component, polygon,
 * coordinate and dimension objects, its layer in V6 enum and V7 wrapper forms, several bounding
 * rectangles, mirroring, saveability by file format, and replication. Getters that return
 * interfaces use as casts, so a missing or mistyped link comes back as null, while getters that
 * return CoordRect or V7_LayerBase build a new wrapper on every call. Setters pass typed values as
 * plain objects or as Int32 enum values.
 */
namespace PCB
{
    public static class IPCB_PrimitiveHelper
    {
        /// <summary>
        /// Null covers both a null result and an object that is not an IPCB_Board.
        /// </summary>
        public static IPCB_Board GetState_Board(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_GetState_Board();
            return retval as IPCB_Board;
        }

        public static TObjectId GetState_ObjectID(this IPCB_Primitive pcb_primitiveIntf)
        {
            // Enum getters such as this one cast the Int32 directly, so an undefined number gives
            // an unnamed TObjectId value instead of an exception.
            System.Int32 retval = pcb_primitiveIntf.Internal_GetState_ObjectID();
            return (TObjectId)retval;
        }

        public static TV6_Layer GetState_Layer(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Int32 retval = pcb_primitiveIntf.Internal_GetState_Layer();
            return (TV6_Layer)retval;
        }

        public static void SetState_Board(this IPCB_Primitive pcb_primitiveIntf, IPCB_Board argBoard)
        {
            System.Object tmpargBoard = argBoard;
            // The setters for object links, here and for net, component, polygon, coordinate and
            // dimension, pass the argument as an object, so null is forwarded as null.
            pcb_primitiveIntf.SetState_Board(tmpargBoard);
        }

        public static void SetState_Layer(this IPCB_Primitive pcb_primitiveIntf, TV6_Layer argLayer)
        {
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            // SetState_Layer takes the V6 enum, while SetState_V7Layer below sets the layer
            // through the V7 wrapper. The two go to separate interface methods.
            pcb_primitiveIntf.SetState_Layer(tmpargLayer);
        }

        public static TPlaneConnectStyle GetState_PowerPlaneConnectStyle(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Int32 retval = pcb_primitiveIntf.Internal_GetState_PowerPlaneConnectStyle();
            return (TPlaneConnectStyle)retval;
        }

        public static IPCB_Net GetState_Net(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_GetState_Net();
            return retval as IPCB_Net;
        }

        public static IPCB_Component GetState_Component(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_GetState_Component();
            return retval as IPCB_Component;
        }

        public static IPCB_Polygon GetState_Polygon(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_GetState_Polygon();
            return retval as IPCB_Polygon;
        }

        public static IPCB_Coordinate GetState_Coordinate(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_GetState_Coordinate();
            return retval as IPCB_Coordinate;
        }

        public static IPCB_Dimension GetState_Dimension(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_GetState_Dimension();
            return retval as IPCB_Dimension;
        }

        public static TViewableObjectID GetState_ViewableObjectID(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Int32 retval = pcb_primitiveIntf.Internal_GetState_ViewableObjectID();
            // Like GetState_ObjectID, this returns an enum cast from Int32. TViewableObjectID and
            // TObjectId are separate enums fetched by separate calls.
            return (TViewableObjectID)retval;
        }

        public static void SetState_Net(this IPCB_Primitive pcb_primitiveIntf, IPCB_Net argValue)
        {
            System.Object tmpargValue = argValue;
            pcb_primitiveIntf.SetState_Net(tmpargValue);
        }

        public static void SetState_Component(this IPCB_Primitive pcb_primitiveIntf, IPCB_Component argValue)
        {
            System.Object tmpargValue = argValue;
            pcb_primitiveIntf.SetState_Component(tmpargValue);
        }

        public static void SetState_Polygon(this IPCB_Primitive pcb_primitiveIntf, IPCB_Polygon argValue)
        {
            System.Object tmpargValue = argValue;
            pcb_primitiveIntf.SetState_Polygon(tmpargValue);
        }

        public static void SetState_Coordinate(this IPCB_Primitive pcb_primitiveIntf, IPCB_Coordinate argValue)
        {
            System.Object tmpargValue = argValue;
            pcb_primitiveIntf.SetState_Coordinate(tmpargValue);
        }

        public static void SetState_Dimension(this IPCB_Primitive pcb_primitiveIntf, IPCB_Dimension argValue)
        {
            System.Object tmpargValue = argValue;
            pcb_primitiveIntf.SetState_Dimension(tmpargValue);
        }

        public static CoordRect BoundingRectangle(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_BoundingRectangle();
            // Each of the four bounding-rectangle getters calls its own Internal method and wraps
            // the result in a new CoordRect, even if the cast gives null.
            return new CoordRect(retval as ICoordRect);
        }

        public static CoordRect BoundingRectangleForSelection(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_BoundingRectangleForSelection();
            return new CoordRect(retval as ICoordRect);
        }

        public static CoordRect BoundingRectangleForPainting(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_BoundingRectangleForPainting();
            return new CoordRect(retval as ICoordRect);
        }

        public static bool IsSaveable(this IPCB_Primitive pcb_primitiveIntf, TAdvPCBFileFormatVersion argVer)
        {
            System.Int32 tmpargVer = (System.Int32)argVer;
            // The file-format version enum is sent as its Int32 value, and the answer comes
            // entirely from the interface.
            System.Boolean retval = pcb_primitiveIntf.IsSaveable(tmpargVer);
            return retval;
        }

        public static void FlipXY(this IPCB_Primitive pcb_primitiveIntf, System.Int32 argxis, TMirrorOperation argMirrOp)
        {
            // argxis is forwarded unchanged as an Int32, along with the mirror operation converted
            // from TMirrorOperation.
            System.Int32 tmpargMirrOp = (System.Int32)argMirrOp;
            pcb_primitiveIntf.FlipXY(argxis, tmpargMirrOp);
        }

        public static void SetState_V7Layer(this IPCB_Primitive pcb_primitiveIntf, V7_LayerBase argL)
        {
            // Relies on V7_LayerBase converting to IV7_Layer, the reverse of the wrapping done in
            // GetState_V7Layer.
            IV7_Layer tmpargL = argL;
            pcb_primitiveIntf.SetState_V7Layer(tmpargL);
        }

        public static V7_LayerBase GetState_V7Layer(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_GetState_V7Layer();
            // A new V7_LayerBase is built on each call, even if the result is null, so
            // GetState_V7Layer never returns null.
            return new V7_LayerBase(retval as IV7_Layer);
        }

        public static CoordRect BoundingRectangleChildren(this IPCB_Primitive pcb_primitiveIntf)
        {
            System.Object retval = pcb_primitiveIntf.Internal_BoundingRectangleChildren();
            return new CoordRect(retval as ICoordRect);
        }

        public static IPCB_Primitive Replicate(this IPCB_Primitive pcb_primitiveIntf)
        {
            // Returns the result of Internal_Replicate cast to IPCB_Primitive. Groups have a
            // separate ReplicateWithChildren in IPCB_GroupHelper.
            System.Object retval = pcb_primitiveIntf.Internal_Replicate();
            return retval as IPCB_Primitive;
        }
    }
}
