/*
 * Typed wrappers around a document painter view: setting the document to paint, painting or
 * redrawing one graphical object, and measuring text. Document and object arguments are passed as
 * plain object. The text measurement returns its bounding rectangle through an out parameter.
 */
using System;

namespace SCH
{
    public static class IDocumentPainterViewHelper
    {
        public static void SetState_DocumentToPaint(this IDocumentPainterView documentpainterviewIntf, ISch_Document argDocument)
        {
            object inputArgDocument = argDocument;
            documentpainterviewIntf.SetState_DocumentToPaint(inputArgDocument);
        }
        
        public static void PaintSingleObject(this IDocumentPainterView documentpainterviewIntf, ISch_GraphicalObject argGraphicalObject)
        {
            object inputArgGraphicalObject = argGraphicalObject;
            documentpainterviewIntf.PaintSingleObject(inputArgGraphicalObject);
        }
        
        public static void Redraw(this IDocumentPainterView documentpainterviewIntf, ISch_GraphicalObject argGraphicalObject)
        {
            object inputArgGraphicalObject = argGraphicalObject;
            documentpainterviewIntf.Redraw(inputArgGraphicalObject);
        }
        
        /// <summary>
        /// Measures the text at the given location in the font identified by argFontId, and hands
        /// the resulting rectangle back as a CoordRect.
        /// </summary>
        public static void GetStringMaxMin(this IDocumentPainterView documentpainterviewIntf, DXP.Point argLocation, String argText, Int32 argFontId, out CoordRect argBoundingRect)
        {
            DXP.Point inputArgLocation = argLocation;
            String inputArgText = argText;
            Int32 inputArgFontId = argFontId;
            ICoordRect inputArgBoundingRect = new CoordRect();
            documentpainterviewIntf.GetStringMaxMin(inputArgLocation, inputArgText, inputArgFontId, out inputArgBoundingRect);
            // The out value may come back as some other ICoordRect implementation; in that case it
            // is copied into a new CoordRect, so the cast on the next line always sees a
            // CoordRect.
            if(!(inputArgBoundingRect is CoordRect)) inputArgBoundingRect = new CoordRect(inputArgBoundingRect);
            argBoundingRect = (CoordRect)inputArgBoundingRect;
        }
    }
}
