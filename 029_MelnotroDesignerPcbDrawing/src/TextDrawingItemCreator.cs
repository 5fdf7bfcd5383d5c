/*
 * Places text items with a single click: the editor hands input to TextDrawingItemCreator, which
 * moves the text onto whichever page is under the snapped cursor and resizes it on every mouse
 * move, so it previews at the cursor. The click places it at the snapped point, asks for another
 * text to follow and ends editing. The item's rectangle starts at that point and measures the text
 * after document parameters are processed, in the document or item font, plus a fixed margin.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class TextDrawingItemEditor : DrawingItemEditorBase
    {
        #region Constants

        private const int Margin = 10;

        #endregion

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Text;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new TextDocumentItem(EditingData.UI.Document);
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new TextDrawingItemCreator();
        }

        public override bool HasSnapPointsAround(DrawingHitTestResult hitTestResult)
        {
            return (SnapProviderContainer != null)
                && SnapProviderContainer.HasSnapPointAround(
                    hitTestResult,
                    MovingSnapFilters
                );
        }
    }

    internal class TextDrawingItemCreator : CreationEditingModeHandler
    {
        #region Constants

        /// <summary>
        /// Added to both the width and the height of the measured text.
        /// </summary>
        private const int Margin = 10;

        #endregion

#pragma warning disable
        [Import]
        private ISnapHighlightingService snapHighlightingService;
        [Import]
        private ITextCachingService textCachingService;
        [Import]
        private IDocumentParameterService documentParameterService;
#pragma warning restore

        private TextDocumentItem Text => Item as TextDocumentItem;

        public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null)
            );

            DrawingDocumentPage currentPage = snapPos.HitTestResult.Page;

            // A click with no page under the cursor cancels creation.
            if (currentPage == null)
            {
                Editor.OnEndEdit(cancel: true);
                return true;
            }

            UpdateTextItemOnPage(currentPage, snapPos.SnapPosition.ToWindowsPoint());

            // Set before ending the edit so that another text item follows.
            Editor.RepeatCreationAfterThisFinishes = true;
            Editor.OnEndEdit(cancel: false);

            return true;
        }

        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null)
            );

            DrawingDocumentPage currentPage = snapPos.HitTestResult.Page;

            // Without a page under the cursor the move leaves the text where it is.
            if (currentPage == null)
            {
                return false;
            }

            var snapPrimitive = snapPos.SnapProviderResult?.ExtendedResult as DrawingSnapPrimitive;

            snapHighlightingService.HighlightSnaps(
                EditingData.UI.Editing,
                currentPage,
                snapPrimitive != null ? new[] { snapPrimitive } : null);

            UpdateTextItemOnPage(currentPage, snapPos.SnapPosition.ToWindowsPoint());

            // Moves always report not handled, even after updating the preview.
            return false;
        }

        private void UpdateTextItemOnPage(DrawingDocumentPage page, System.Windows.Point firstPoint)
        {
            // Moving between pages removes the text from its old page first; the null-conditional
            // covers a text that is not yet on any page.
            if (Text.Page != page)
            {
                Text.Page?.Items.Remove(Text);
                page.Items.Add(Text);
            }

            string processedText = documentParameterService.ProcessParameters(Text.Text, Item);
            // An empty or whitespace-only processing result falls back to the unprocessed text for
            // measuring.
            processedText = string.IsNullOrWhiteSpace(processedText) ? Text.Text : processedText;

            FontStyle font = Text.UseDocumentFont ? Text.Document.DocumentOptions.FontStyle : Text.Font;

            IFormattedText formattedText = textCachingService.GetFormattedText(
                processedText,
                font,
                Text.Color,
                Text.HorizontalAlignment);

            // Example: text measuring 80 by 14 gives a rectangle 90 by 24 starting at the point.
            Text.Rect = new System.Windows.Rect(
                firstPoint,
                new System.Windows.Vector(formattedText.Width + Margin, formattedText.Height + Margin));
        }
    }
}
