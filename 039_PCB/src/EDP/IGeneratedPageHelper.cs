/*
 * Extension methods on IGeneratedPage that fetch page data through its Internal_ getters and pass
 * the untyped result to a wrapper constructor (DocumentOutputValues, InputValues, DXP.Rect,
 * DXP.Point) instead of returning the raw interface. Each call builds a new wrapper, so two calls
 * give two distinct objects.
 */
using System;

namespace EDP
{   
    public static class IGeneratedPageHelper
    {
        public static DocumentOutputValues GetDocumentData(this IGeneratedPage generatedpageIntf)
        {
            System.Object GetDocumentData_result = generatedpageIntf.Internal_GetDocumentData();
            // If the result is not an IDocumentOutputValues, the as cast hands null to the
            // constructor, and the outcome then depends on that constructor.
            return new DocumentOutputValues(GetDocumentData_result as IDocumentOutputValues);
        }

        public static DXP.Rect GetTileRectangle(this IGeneratedPage generatedpageIntf)
        {
            System.Object GetTileRectangle_result = generatedpageIntf.Internal_GetTileRectangle();
            return new DXP.Rect(GetTileRectangle_result as DXP.IRect);
        }

        public static InputValues GetInputValues(this IGeneratedPage generatedpageIntf)
        {
            System.Object GetInputValues_result = generatedpageIntf.Internal_GetInputValues();
            return new InputValues(GetInputValues_result as IInputValues);
        }

        public static DXP.Rect GetViewPort(this IGeneratedPage generatedpageIntf)
        {
            System.Object GetViewPort_result = generatedpageIntf.Internal_GetViewPort();
            return new DXP.Rect(GetViewPort_result as DXP.IRect);
        }

        public static DXP.Point GetBoardOffSet(this IGeneratedPage generatedpageIntf)
        {
            System.Object GetBoardOffSet_result = generatedpageIntf.Internal_GetBoardOffSet();
            return new DXP.Point(GetBoardOffSet_result as DXP.IPoint);
        }


    }
}
