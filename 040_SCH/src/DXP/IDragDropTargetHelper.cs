/*
 * Forwards drag-and-drop events to a target, passing the drag info as object in each handler.
 * HandleKeyPress also turns the shift-state set into a mask, wraps it in a TransportSet and
 * returns the target's answer. HandleDragPaint converts the TagMSG to its ItagMSG form.
 */
namespace DXP;

public static class IDragDropTargetHelper
{
    public static void HandleDragOver(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
    {
        object i = argDragDropInfo;
        dragdroptargetIntf.HandleDragOver(i);
    }
    public static void HandleDragDrop(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
    {
        object i = argDragDropInfo;
        dragdroptargetIntf.HandleDragDrop(i);
    }
    public static void HandleDragEnter(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
    {
        object i = argDragDropInfo;
        dragdroptargetIntf.HandleDragEnter(i);
    }
    public static void HandleDragLeave(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
    {
        object i = argDragDropInfo;
        dragdroptargetIntf.HandleDragLeave(i);
    }
    public static bool HandleKeyPress(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo, int argKey, TShiftStateSet argShift)
    {
        object i = argDragDropInfo;
        //all set<-> int conversions are transport type conversions
        ITransportSet j = new TransportSet(SetHelper<TShiftState>.GetSetMask(argShift, 9));
        // argKey goes through as a plain int; only the drag info and the shift set change form.
        return dragdroptargetIntf.HandleKeyPress(i, argKey, j);
    }
    public static void HandleDragPaint(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo, TagMSG argMsg)
    {
        object i = argDragDropInfo;
        // TagMSG converts implicitly to ItagMSG here, the same pattern that Point and IPoint
        // follow elsewhere.
        ItagMSG j = argMsg;
        dragdroptargetIntf.HandleDragPaint(i, j);
    }
}
