/*
 * Places a new center mark. On begin it asks the editor for a new item if none exists, marks
 * creation as started and applies the user's default settings. On end it clears highlighting and
 * takes the mark off its page. Unless the edit is cancelled, it then adds the mark back through an
 * AddOrRemoveDocumentItemCommand and asks the editor to repeat creation.
 */
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.CenterMark;
using ContractsDrawingMode = Melnotro.Designer.PcbDrawing.Contracts.DrawingItemEditingMode;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.CenterMark;

internal class CenterMarkDrawingItemCreator : CenterMarkDrawingItemEditorBase
{
    [Import]
    private IPrimitiveDefaultsService primitiveDefaultsService;

    public override bool OnBeginEditImpl()
    {
        if (EditingData.Item is null)
        {
            EditingData.Item = Editor.CreateNewItem();
            Editor.HasCreationStarted = true;

            this.primitiveDefaultsService.SetUserDefaultsToPrimitive(EditingData.Item);
        }

        return true;
    }

    public override void OnEndEditImpl(bool cancel)
    {
        EditingData.UI.Editing.HighlightedItems = null;
        var page = this.CenterMark.Page;
        // The mark is taken off the page first so that it is not already there when the add
        // command puts it on the page.
        page?.Items.Remove(this.CenterMark);

        // With a null page there is nothing to add the mark to, so no command runs and creation is
        // not repeated.
        if (!cancel && page != null)
        {
            Editor.RepeatCreationAfterThisFinishes = true;
            this.CommandsService.Execute(
                new AddOrRemoveDocumentItemCommand() 
                { 
                    Document = page.Document, 
                    Page = page, 
                    Add = true, 
                    Item = this.CenterMark 
                });
        }
    }
}
