/*
 * Turns snap primitives into highlighting primitives and sets them on the editing object as the
 * highlighted items. Each snap becomes one entry, kept in input order. Arcs copy their centre,
 * start, middle and end points and their radius, while points, lines and rectangles copy their
 * point list into a new array. Each call assigns a new map that holds at most the one given page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(ISnapHighlightingService))]
    internal class SnapHighlightingService : ISnapHighlightingService
    {
        public void HighlightSnaps(IDrawingDocumentEditing editing, DrawingDocumentPage page, IEnumerable<DrawingSnapPrimitive> snaps)
        {
            // A null snaps argument leaves this map empty, so HighlightedItems is set to a map
            // with no pages. An empty sequence instead maps the page to an empty array.
            var itemsToDraw = new Dictionary<DrawingDocumentPage, HighlightingPrimitiveData[]>();
            if (snaps != null)
            {
                var items = new List<HighlightingPrimitiveData>();
                foreach (var snap in snaps)
                {
                    HighlightingPrimitiveData item;
                    switch (snap.SnapType)
                    {
                        case DrawingSnapType.Arc:
                            item = new HighlightingPrimitiveData
                            {
                                PrimitiveType = HighlightingPrimitiveType.Arc,
                                Arc = new HighlightingPrimitiveArc
                                {
                                    Center = snap.Arc.Center,
                                    StartPoint = snap.Arc.StartPoint,
                                    MiddlePoint = snap.Arc.MiddlePoint,
                                    EndPoint = snap.Arc.EndPoint,
                                    Radius = snap.Arc.Radius
                                }
                            };
                            break;
                        case DrawingSnapType.Point:
                            // ToArray takes a snapshot of the points, so later changes to the
                            // snap's sequence do not reach the highlight.
                            item = new HighlightingPrimitiveData
                            {
                                PrimitiveType = HighlightingPrimitiveType.Point,
                                Points = snap.Points.ToArray()
                            };
                            break;
                        case DrawingSnapType.Line:
                            item = new HighlightingPrimitiveData
                            {
                                PrimitiveType = HighlightingPrimitiveType.Line,
                                Points = snap.Points.ToArray()
                            };
                            break;
                        case DrawingSnapType.Rectangle:
                            item = new HighlightingPrimitiveData
                            {
                                PrimitiveType = HighlightingPrimitiveType.Rectangle,
                                Points = snap.Points.ToArray()
                            };
                            break;
                        default:
                            // An unknown snap type throws before HighlightedItems is assigned, so
                            // the editing object keeps its previous highlighted items.
                            throw new Exception();
                    }
                    items.Add(item);
                }
                itemsToDraw[page] = items.ToArray();
            }
            editing.HighlightedItems = itemsToDraw;
        }
    }
}
