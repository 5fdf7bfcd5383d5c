/*
 * Linear dimension geometry on a rendered page. It gives the dimension, start, end and both
 * extension points through out parameters, the measured value, and an anchor's position as an
 * array of vectors.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ILinearDimensionsService
    {
        void GetDimensionPoints(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer, out Point dimensionPoint, out Point startPoint, out Point endPoint,
            out Point startExtensionPoint, out Point endExtensionPoint);

        double CalculateDimensionValue(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer);

        Vector[] AnchorToVector(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer, DimensionAnchor anchor);

    }
}
