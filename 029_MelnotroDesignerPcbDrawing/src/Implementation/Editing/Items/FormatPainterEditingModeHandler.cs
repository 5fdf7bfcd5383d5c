/*
 * Runs the format painter mode. The source is the editing data's element item, or its item when
 * that is absent. While the cursor moves, a hit test finds a target that can take the source's
 * format and switches between the idle and active brush cursors. A left click applies the format
 * to that target through the format provider service. Begin and end set and clear the status bar
 * hint.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items
{
    internal class FormatPainterEditingModeHandler : CustomEditingModeHandler
    {
        [Import] private IFormatProviderService formatProviderService;

        /// <summary>
        /// Both cursors are loaded from resource streams once per handler instance.
        /// </summary>
        private readonly Cursor cursorRBrush = new Cursor(new MemoryStream(Resources.RollBrush));
        private readonly Cursor cursorRBrushActive = new Cursor(new MemoryStream(Resources.RollBrushActive));

        private IDrawingDocumentUI Ui => Editor.EditingData.UI;

        public override bool OnBeginEditImpl()
        {
            if(Ui != null)
                Ui.SetStatusBarText(2, "Select content to apply the copied formatting, or press Esc to cancel.");
            return true;
        }

        public override void OnEndEditImpl(bool cancel)
        {
            if(Ui != null)
                Ui.SetStatusBarText(2, ""); 
        }

        private object ChooseSource(DrawingItemEditingData data)
        {
            // The element item is preferred over the whole item, and null editing data yields
            // null.
            return (object)data?.ElementItem ?? data?.Item;
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            object target = HitTestApplicableItem(cursorLocationInWindow);
            if (target != null)
            {
                formatProviderService.ApplyFormat(Editor.Item.Document, ChooseSource(Editor.EditingData), target);
                // The click is reported as handled whether or not a target was found, so a miss
                // does nothing else.
                return true;
            }
            return true;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            if (Ui != null)
                Ui.MouseCursor = HitTestApplicableItem(cursorLocationInWindow) != null ? cursorRBrushActive : cursorRBrush;
            // Returns false, so the cursor change does not mark the move as handled.
            return false;
        }

        private object HitTestApplicableItem(Point cursorLocationInWindow)
        {
            var source = ChooseSource(Editor.EditingData);

            var hitData = Ui.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
            var page = hitData.DrawingItem;
            // Only the first element item under the cursor is considered.
            var elementItem = hitData.ElementItems?.FirstOrDefault();

            // The element item is tried before the hit drawing item, and each is skipped when it
            // is the source itself. With the third argument true, each is returned only when the
            // service accepts it.
            if (! ReferenceEquals(elementItem, source))
                if (formatProviderService.CanApplyFormat(source, elementItem, true))
                    return elementItem;

            if (!ReferenceEquals(page, source))
                if (formatProviderService.CanApplyFormat(source, page, true))
                        return page;

            return null;
        }
    }
}
