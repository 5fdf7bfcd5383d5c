/*
 * Ends a center-mark drag when Enter is released, and leaves other keys to the base class. When
 * the edit ends, the original property values are restored. Unless the edit is cancelled, the new
 * values are then applied inside one multi-command transaction, and the stored changes are cleared
 * either way.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.CenterMark;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using KeyValuePair = System.Collections.Generic.KeyValuePair<Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItem, System.Object>;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.CenterMark;

internal class CenterMarkDragEditor : CenterMarkDrawingItemEditorBase
{
    public override bool OnKeyUp(Key key, Keys modifiers, Point cursorLocationInWindow)
    {
        if (key == Key.Enter)
        {
            Editor.OnEndEdit(cancel: false);
            return true;
        }

        return base.OnKeyUp(key, modifiers, cursorLocationInWindow);
    }

    public override void OnEndEditImpl(bool cancel)
    {
        // The item holds its original values again before ApplyNewItemProperties runs, so a
        // cancelled edit leaves it unchanged.
        this.RestoreOriginalPropValues();
        if (!cancel)
            this.CommandsService.DoInMultyCommandTransaction(this.ApplyNewItemProperties);

        this.ClearPropChangesData();
    }
}
