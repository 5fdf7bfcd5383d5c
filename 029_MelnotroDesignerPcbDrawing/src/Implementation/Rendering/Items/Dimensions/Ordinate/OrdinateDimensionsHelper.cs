/*
 * Resolves ordinate dimension anchors to page positions and turns an anchor's offset from the zero
 * line into a signed dimension value. An anchor is either a fixed point on the page or a binding
 * to a snap primitive of another item, found by item id and snap id through the page renderer and
 * that item's renderer. GetDimensionValue measures the page distance of the anchor across the zero
 * line. GetAnchorsDimension then converts that distance into the content coordinates of the item
 * the zero anchor is bound to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Dimensions.Ordinate
{
    public static class OrdinateDimensionsHelper
    {
        /// <summary>
        /// Returns one position: the stored page point, or the first point of a point-type snap.
        /// Any other snap type throws NotSupportedException, and an unhandled anchor type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static Vector GetPointAnchorLocation(this DimensionAnchor anchor, IDrawingPageRenderer pageRenderer)
        {
            switch (anchor.AnchorType)
            {
                case DimensionAnchorType.PointOnPage:
                    return anchor.PointOnPage.ToVector();
                case DimensionAnchorType.Snap:
                    DrawingSnapPrimitive snap = anchor.GetSnapBindingResult(pageRenderer).Snap;
                    switch (snap.SnapType)
                        {
                            case DrawingSnapType.Point:
                                return snap.Points[0].ToVector();
                        default:
                            throw new NotSupportedException();
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A lazy iterator, so nothing is resolved and nothing is thrown until the sequence is
        /// enumerated. A page point or point snap yields one vector and a line snap yields its two
        /// end points. An unresolvable binding yields an empty sequence, which FirstOrDefault turns
        /// into the zero vector.
        /// </summary>
        public static IEnumerable<Vector> GetAnchorLocations(this DimensionAnchor anchor, IDrawingPageRenderer pageRenderer)
        {
            switch (anchor.AnchorType)
            {
                case DimensionAnchorType.PointOnPage:
                    yield return anchor.PointOnPage.ToVector();
                    break;
                case DimensionAnchorType.Snap:
                    {
                        DrawingSnapBindingResult res = anchor.GetSnapBindingResult(pageRenderer);
                        if (res == null)
                        {
                            yield break;
                        }
                        DrawingSnapPrimitive snap = res.Snap;
                        switch (snap.SnapType)
                        {
                            case DrawingSnapType.Point:
                                yield return snap.Points[0].ToVector();
                                break;
                            case DrawingSnapType.Line:
                                yield return snap.Points[0].ToVector();
                                yield return snap.Points[1].ToVector();
                                break;
                            default:
                                throw new NotSupportedException();
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns null for a non-snap anchor, when no page item has the stored target id, or when
        /// the target renderer has no snap with the stored snap id. If several items share the id,
        /// the first one wins.
        /// </summary>
        public static DrawingSnapBindingResult GetSnapBindingResult(this DimensionAnchor anchor, IDrawingPageRenderer pageRenderer)
        {
            if (anchor.AnchorType != DimensionAnchorType.Snap)
            {
                return null;
            }

            DrawingDocumentItem snapTarget = pageRenderer.Page.Items.FirstOrDefault(x => x.Id == anchor.SnapTargetItemId);
            if (snapTarget == null)
            {
                return null;
            }

            var snapTargetRenderer = pageRenderer.GetItemRenderer(snapTarget);

            DrawingSnapPrimitive snap = snapTargetRenderer.GetSnapById(anchor.SnapId);
            if (snap == null)
            {
                return null;
            }

            return new DrawingSnapBindingResult
                    {
                        Snap = snap,
                        TargetRenderer = snapTargetRenderer
                        };
        }

        /// <summary>
        /// Converts dimension value in screen coordinates to dimension value in item's coordinates
        /// Based on block symbols text snap binding (snap points from IDrawingItemRenderer.GetSnaps() method)
        /// Uses zero dimension anchor only
        /// </summary>
        /// <param name="dimensionOnPage">Dimension in screen coordinates</param>
        /// <param name="zeroDimensionAnchor">Zero dimension anchor</param>
        /// <param name="dimensionsService">Dimensions service, for bindings</param>
        /// <param name="pageRenderer">Page renderer, for bindings</param>
        /// <returns>Dimension value in item coordinates</returns>
        public static double GetAnchorsDimension(double dimensionOnPage, DimensionAnchor zeroDimensionAnchor, IDimensionsService dimensionsService, IDrawingPageRenderer pageRenderer)
        {
            DrawingSnapBindingResult zeroLineTargetSnapBinding = dimensionsService.TryBindAnchorToSnap(pageRenderer, zeroDimensionAnchor);

            if (zeroLineTargetSnapBinding == null)
            {
                //item was removed from page/page or item inside item was removed/item with snap was removed
                return dimensionOnPage;
            }

            // The renderer of the zero anchor's target converts the page distance into a distance
            // in that item's content coordinates.
            double dimension = zeroLineTargetSnapBinding.TargetRenderer.DistanceOnPageToItemContent(dimensionOnPage);
            return dimension;
        }

        public static double GetDimensionValue(OrdinateDimensionsItem item, DimensionAnchor anchor, IDrawingPageRenderer pageRenderer, IDimensionsService dimensionsService)
        {
            // Both lookups take only the first location, so a line snap counts only its first end
            // point, and an unresolved anchor contributes the zero vector.
            Vector zeroPoint = GetAnchorLocations(item.ZeroDimensionAnchor, pageRenderer).FirstOrDefault();

            Vector p2 = GetAnchorLocations(anchor, pageRenderer).FirstOrDefault();

            Vector zeroLineDirection = item.ZeroLineDirection;
            Vector perpendicular = zeroLineDirection.Perpendicular();

            // zeroPointTo is the far end of the zero line, and the WPF Vector product is a dot
            // product, so dimensionOnPage is p2's signed distance from that end along the
            // perpendicular. For example, with zero point (0,0), direction (1,0), length 10 and a
            // perpendicular of (0,1), an anchor at (3,5) gives (3-10, 5-0)·(0,1) = 5.
            Vector zeroPointTo = zeroPoint + zeroLineDirection * item.ZeroLineLength;
            // The returned sign comes only from this page value, that is, from which side of the
            // zero line the anchor lies on. The converted value supplies only the magnitude, so in
            // the example 5 stays positive after conversion.
            double dimensionOnPage = (p2 - zeroPointTo) * perpendicular;

            //  dimension  anchorpoint
            //       *a      o
            //        *       
            //         *      
            //   ***************
            //          ****  
            //              ***
            //                 ***
            //                    ***>-----------------------<
            //                       ****   dimensionOnPage
            //                           *Zo
            //                            *
            //                      zero point
            //                      origin*

            return (dimensionOnPage >= 0 ? 1 : -1) * Math.Abs(GetAnchorsDimension(dimensionOnPage, item.ZeroDimensionAnchor, dimensionsService, pageRenderer));
        }
    }
}
