using System;
namespace SCH;

/// <summary>Ref:SCH.IDocumentPainterView Helper wrapper. adds tuning features.</summary>
public static class IDocumentPainterViewHelper
{
    /// <summary>helper method to account for ISch_Document args.</summary>
    public static void SetState_DocumentToPaint(this IDocumentPainterView documentpainterviewIntf, ISch_Document argDocument)
    {
        // Widening to Object selects the raw untyped overload.
        Object iArgDocument = argDocument;
        documentpainterviewIntf.SetState_DocumentToPaint(iArgDocument);
    }

    /// <summary>helper method to account for ISch_GraphicalObject args.</summary>
    public static void PaintSingleObject(this IDocumentPainterView documentpainterviewIntf, ISch_GraphicalObject argGraphicalObject)
    {
        // Same widening as SetState_DocumentToPaint.
        Object iArgGraphicalObject = argGraphicalObject;
        documentpainterviewIntf.PaintSingleObject(iArgGraphicalObject);
    }

    /// <summary>helper method to account for ISch_GraphicalObject args.</summary>
    public static void Redraw(this IDocumentPainterView documentpainterviewIntf, ISch_GraphicalObject argGraphicalObject)
    {
        // Same widening; only the given object is redrawn by the raw call.
        Object iArgGraphicalObject = argGraphicalObject;
        documentpainterviewIntf.Redraw(iArgGraphicalObject);
    }

    /// <summary>helper method to account for optional out/ref param type.</summary>
    /// <summary>helper method to account for DXP.Point args.</summary>
    public static void GetStringMaxMin(this IDocumentPainterView documentpainterviewIntf, DXP.Point argLocation, String argText, Int32 argFontId, out CoordRect argBoundingRect)
    {
        // The point is converted so the raw IPoint overload is chosen.
        DXP.IPoint iArgLocation = argLocation;
        // Preset so the out variable always holds a CoordRect before the raw call.
        ICoordRect iArgBoundingRect = new CoordRect();
        documentpainterviewIntf.GetStringMaxMin(iArgLocation, argText, argFontId, out iArgBoundingRect);
        // The raw call may hand back another ICoordRect implementation; the cast below needs a
        // concrete CoordRect.
        if (!(iArgBoundingRect is CoordRect))
        {
            // Copies the returned rectangle into a new CoordRect so the cast below cannot fail.
            iArgBoundingRect = new CoordRect(iArgBoundingRect);
        }
        argBoundingRect = (CoordRect)iArgBoundingRect;
    }
}
