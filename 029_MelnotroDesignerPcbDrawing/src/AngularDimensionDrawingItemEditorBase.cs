/*
 * Base for editors of angular dimension items. Subclasses set Dimension, and the Item property
 * exposes it. UpdateTextLocation stores the dragged text position relative to the point where the
 * dimension's target lines intersect, as the imported service reports it.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    abstract class AngularDimensionDrawingItemEditorBase : DrawingItemEditorBase
    {
        protected AngularDimensionDocumentItem Dimension { get; set; }

        public override DrawingDocumentItem Item
        {
            get { return Dimension; }
        }

        [Import]
        private IAngularDimensionsService angularDimensionsService;

        protected void UpdateTextLocation(Vector pointOnPage, IDrawingPageRenderer pageRenderer)
        {
            var targetLinesIntersectionPoint = angularDimensionsService.GetTargetLinesIntersectionPoint(pageRenderer, Dimension).ToVector();
            // TextLocation is kept as an offset, not a page point: a cursor at (50,30) with the
            // intersection at (40,10) stores (10,20).
            Dimension.TextLocation = pointOnPage - targetLinesIntersectionPoint;
        }

		public override bool NeedGridCursor
		{
			get { return false; }
		}
    }
}  // end of namespace
