/*
 * Places radial dimension anchors on a rendered page, optionally returning the snap used, and
 * computes a radial dimension's value. Unlike the callout service, it returns one Point, not a
 * vector array.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IRadialDimensionsService
    {
        Point GetAnchorLocationOnPage(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor);

        Point GetAnchorLocationOnPage(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor, out DrawingSnapPrimitive snap);

        double CalculateDimensionValue(RadialDimensionDocumentItem dimension, IDrawingPageRenderer drawingPageRenderer);
    }
}
