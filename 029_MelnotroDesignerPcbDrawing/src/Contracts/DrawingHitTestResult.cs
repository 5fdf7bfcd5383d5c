/*
 * Carries the outcome of a hit test on a drawing page: the document, page, renderer and item that
 * were hit, an overlay, the page point, and a lazily computed list of render-item hits with the
 * index of the current one.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;
using System;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingHitTestResult
    {
        Lazy<IRenderItemHitTestResult[]> renderItemHitTestResults;

        public DrawingDocument Document { get; set; }
        public DrawingDocumentPage Page { get; set; }
        public IDrawingPageRenderer PageRenderer { get; set; }

        public DrawingDocumentItem DrawingItem { get; set; }
        public IDrawingItemRenderer DrawingItemRenderer { get; set; }
        public int RenderItemHitTestIndex { get; set; }

        /// <summary>
        /// Forces the lazy list on first read. An index beyond the list gives null rather than
        /// throwing.
        /// </summary>
        public IRenderItemHitTestResult RenderItemHitTestResult => RenderItemHitTestResults?.Value.ElementAtOrDefault(RenderItemHitTestIndex);
        public Lazy<IRenderItemHitTestResult[]> RenderItemHitTestResults
        {
            get
            {
                return renderItemHitTestResults;
            }
            // Assigning a new list resets the current index to zero, so it cannot point past the
            // end of the new list.
            set
            {
                RenderItemHitTestIndex = 0;
                renderItemHitTestResults = value;
            }
        }
        /// <summary>
        /// Also evaluates the lazy list, mapping each hit to its element item. Returns null when no
        /// list is set.
        /// </summary>
        public IElementItem[] ElementItems => RenderItemHitTestResults?.Value.Select(r => r.RenderItem.Item)?.ToArray();

        public IBoardViewOverlay BoardViewOverlay { get; set; }
        
        public Point PointOnPage { get; set; }
    }
}
