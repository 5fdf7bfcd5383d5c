/*
 * Works with snap anchors that tie items to snap points on rendered items: it creates an anchor
 * from a snap position result, projects an anchor and reads its points in page coordinates through
 * a page renderer, finds its snap and target renderer, and binds it back to its target. It also
 * computes linear, radial and diametral dimension values and returns the target's component
 * designator, stack id and via structure. SnapAnchorBindingResult is a flags enum, so a single
 * bind can report several outcomes combined.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

public interface ISnapAnchorService
{
    SnapAnchor CreateSnapAnchor(ISnapManagerPositionResult snapResult);

    void MoveAnchorToPointProjection(
        SnapAnchor target,
        Point pointOnPage,
        IDrawingPageRenderer pageRenderer);

    Point GetSnapProjectionScreenPoint(Point point, DrawingSnapPrimitive snap);

    Point GetAnchorMiddlePointOnPage(
        SnapAnchor anchor,
        IDrawingPageRenderer pageRenderer);

    IEnumerable<Point> GetAnchorPointsOnPage(
        SnapAnchor anchor,
        IDrawingPageRenderer pageRenderer);

    IEnumerable<Vector> GetAnchorPointsOnPageAsVector(
        SnapAnchor anchor,
        IDrawingPageRenderer pageRenderer);

    /// <summary>
    /// Here and in the next two methods the renderer comes first, unlike in the point getters
    /// above.
    /// </summary>
    DrawingSnapPrimitive GetAnchorSnap(
        IDrawingPageRenderer pageRenderer,
        SnapAnchor anchor);
    IDrawingItemRenderer GetAnchorTargetRenderer(
        IDrawingPageRenderer pageRenderer, 
        SnapAnchor anchor);

    SnapAnchorBindingResult BindSnapAnchor(
        IDrawingPageRenderer pageRenderer,
        SnapAnchor anchor);

    /// <summary>
    /// Returns the dimension, start, end and both extension points together with the start and end
    /// z values, all through out parameters.
    /// </summary>
    void GetLinearDimensionPoints(
        LinearDimensionDocumentItemBase dimensionItem,
        IDrawingPageRenderer pageRenderer,
        out Point dimensionPoint,
        out Point startPoint,
        out Point endPoint,
        out Point startExtensionPoint,
        out Point endExtensionPoint,
        out double startPointZ,
        out double endPointZ);

    double CalculateLinearDimensionValue(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer);

    string GetSnapTargetComponentDesigator(SnapAnchor anchor);

    string GetSnapTargetStackId(SnapAnchor anchor);

    string GetSnapTargetViaStructure(SnapAnchor anchor);

    double CalculateRadialDimensionValue(RadialDimensionDocumentItem dimension, IDrawingPageRenderer drawingPageRenderer);

    double CalculateDiametralDimensionValue(DiametralDimensionDocumentItem dimension, IDrawingPageRenderer drawingPageRenderer);

    /// <summary>
    /// needType is a nullable snap type and is null when omitted.
    /// </summary>
    bool FixUpUnparsedAnchor(IDrawingPageRenderer pageRenderer, SnapAnchor anchor, Nullable<DrawingSnapType> needType = null);
}

/// <summary>
/// Specifies the result of binding
/// </summary>
[Flags]
public enum SnapAnchorBindingResult
{
    /// <summary>
    /// No result has been acquired
    /// </summary>
    None = 0,
    
    /// <summary>
    /// Snap anchor has been not found
    /// </summary>
    NotFound = 1,
    
    /// <summary>
    /// Snap anchor has been found
    /// </summary>
    Found = 2,

    /// <summary>
    /// Snap anchor has been updated successfully
    /// </summary>
    Updated = 4
}
