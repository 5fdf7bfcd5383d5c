/*
 * Wraps IPCB_DocumentPainterView so callers can pass typed board, primitive, listener and variant
 * objects, enums and shift-state sets. Object arguments are upcast to object, the
 * degree-of-freedom enum is sent as an int, and shift states are packed into a DXP.TransportSet.
 * Returned values come back through as-casts or a DXP.Rect wrapper. Each method is a single
 * forwarding call with no state of its own.
 */
namespace PCB;

using DXP;
using EDP;

public static class IPCB_DocumentPainterViewHelper
{
    public static void AddOrUpdatePrim(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Primitive argPrim)
    {
        object i = argPrim;
        pcb_documentpainterviewIntf.AddOrUpdatePrim(i);
        
    }

    public static DXP.Rect ClientRect(this IPCB_DocumentPainterView pcb_documentpainterviewIntf)
    {
        // The raw client rectangle is cast to object and then to DXP.IRect. If it does not
        // implement that interface, null is what reaches the DXP.Rect constructor.
        return new DXP.Rect((object)pcb_documentpainterviewIntf.Internal_ClientRect() as DXP.IRect);
        
    }

    public static IPCB_Primitive FocusedPrimitive(this IPCB_DocumentPainterView pcb_documentpainterviewIntf)
    {
        // Yields null when nothing comes back or the result is not an IPCB_Primitive.
        return pcb_documentpainterviewIntf.Internal_FocusedPrimitive() as IPCB_Primitive;
        
    }

    public static void FocusPrimitive(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Primitive argPrim)
    {
        object i = argPrim;
        pcb_documentpainterviewIntf.FocusPrimitive(i);
        
    }

    /// <summary>
    /// argKey passes by reference straight through, so any change the view makes to the key code is
    /// visible to the caller. The shift set is converted with
    /// SetHelper&lt;TShiftState&gt;.GetSetMask using 9.
    /// </summary>
    public static void KeyDown(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, ref ushort argKey, DXP.TShiftStateSet argShift)
    {
        ITransportSet i = new DXP.TransportSet(SetHelper<TShiftState>.GetSetMask(argShift, 9));
        pcb_documentpainterviewIntf.KeyDown(ref argKey, i);
        
    }

    public static void SelectPrimitive(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Primitive argPrim)
    {
        object i = argPrim;
        pcb_documentpainterviewIntf.SelectPrimitive(i);
        
    }

    public static void SetBoard(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Board argBoard)
    {
        object i = argBoard;
        pcb_documentpainterviewIntf.SetBoard(i);
        
    }

    /// <summary>
    /// The enum is sent as its integer value, and no check is made that it is a defined
    /// TDegreeOfFreedom member.
    /// </summary>
    public static void SetDegreeOfFreedom(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, TDegreeOfFreedom argDegreeOfFreedom)
    {
        int i = (int)argDegreeOfFreedom;
        pcb_documentpainterviewIntf.SetDegreeOfFreedom(i);
        
    }

    /// <summary>
    /// The parameter is named for a camera-move listener but is forwarded as an untyped listener
    /// reference.
    /// </summary>
    public static void SetDocumentPainterListener(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_DocumentPainterListener argCameraMoveListener)
    {
        object i = argCameraMoveListener;
        pcb_documentpainterviewIntf.SetDocumentPainterListener(i);
        
    }

    public static void SetVariant(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, EDP.IProjectVariant argVariant)
    {
        object i = argVariant;
        pcb_documentpainterviewIntf.SetVariant(i);
        
    }

}
