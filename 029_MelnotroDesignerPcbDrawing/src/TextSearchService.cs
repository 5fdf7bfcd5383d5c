/*
 * Runs text searches over a drawing document. Find asks for options in a dialog, searches and
 * lists every hit in the workspace message panel. FindNext repeats the search and moves past the
 * last result the user jumped to. Each hit is an (item, element) pair. The last hit jumped to is
 * kept as a string key together with its file name, so FindNext can find it again in a freshly
 * built result list. JumpToResult zooms the document view to a hit, and the same bounds supply the
 * zoom parameters stored with each panel message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Rect = System.Windows.Rect;
using Point = System.Windows.Point;
using System.Windows.Controls;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Data.Document;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Services;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Service.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using DXP;
using DXP.Board.Editor;
using MessageBox = Melnotro.Controls.Wpf.MessageBox;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(ITextSearchService))]
internal class TextSearchService : ITextSearchService
{
    [Import] private IDialogService dialogService;
    [Import] private IBomPageService bomPageService;
    [Import] private IDocumentParameterService documentParameterService;
    [Import] private IDrawingDocumentUiService drawingDocumentUiService;

    /// <summary>
    /// Key of the last hit jumped to, built by GetResultIndex; a null key means the first result is
    /// used.
    /// </summary>
    private string lastResultIndex;
    /// <summary>
    /// File name that the key belongs to; searching a different document resets the key.
    /// </summary>
    private string lastResultDocument;

    /// <summary>
    /// The options persist between calls, so FindNext reuses the last search text.
    /// </summary>
    private FindTextOptions options = new();

    public void Find(DrawingDocument document)
    {
        if (!ShowFindTextDialog())
            return;

        // A new search forgets the previous position and always lists its results.
        lastResultIndex = null;
        lastResultDocument = document.FileName;
        DoFind(document, false, true);
    }

    public void FindNext(DrawingDocument document)
    {
        // Find next
        if (string.IsNullOrEmpty(options.TextToFind))
        {
            // With no search text yet, FindNext falls back to the full Find dialog.
            Find(document);
            return;
        }

        var newResult = false;
        // A different document starts again from the first result and lists results in the panel
        // again; in the same document only the jump dialog opens.
        if (!string.Equals(lastResultDocument, document.FileName))
        {
            newResult = true;
            lastResultIndex = null;
            lastResultDocument = document.FileName;
        }

        DoFind(document, true, newResult);
    }

    private void DoFind(DrawingDocument document, bool findNext, bool showResults)
    {
        var ui = drawingDocumentUiService.GetDocumentUi(document);
        // The search runs again on every call, so the list reflects the document as it is now.
        var list =
            TextSearchEngine.Find(document, ui, options, bomPageService, documentParameterService).ToList();

        if (!list.Any())
        {
            MessageBox.Show($"\"{options.TextToFind}\" not found.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        if (showResults)
            ShowResults(document, ui, list);

        if (options.JumpToResult)
        {
            // Finds the remembered hit in the new list, or 0 when it is gone or the key is null.
            var newListIndex = FindResultByIndex(list, lastResultIndex);
            if (findNext)
                newListIndex = newListIndex < list.Count - 1 ? newListIndex + 1 : 0;
            dialogService.ShowDialog<FindTextResultViewModel, object>("Find text - Jump", out _, options.TextToFind, list,
                newListIndex);
        }
    }

    public bool JumpToResult(Tuple<DrawingDocumentItem, IElementItem> result, out string description)
    {
        description = null;
        if (result?.Item1 == null)
            return false;

        // The key is stored before the zoom is tried, so FindNext's position moves even when the
        // zoom fails.
        lastResultIndex = GetResultIndex(result);

        Rect rect;
        var ui = drawingDocumentUiService.GetDocumentUi(result.Item1.Document);
        if (ui != null && GetElementRect(result.Item1, result.Item2, ui, out rect))
        {
            ui.Actions.Zoom(rect);
            description = GetResultDescription(result);
            return true;
        }

        return false;
    }

    private string GetResultIndex(Tuple<DrawingDocumentItem, IElementItem> result)
    {
        if (result == null)
            return null;
        var index = $"{result.Item1.Page.Id}|{result.Item1.Id}|";
        if (result.Item2 != null)
            index += "|" + result.Item2.Description;
        return index;
    }

    private int FindResultByIndex(List<Tuple<DrawingDocumentItem, IElementItem>> list, string lastIndex)
    {
        if (!list.Any())
            return 0;

        if (string.IsNullOrEmpty(lastIndex))
            return 0;

        // List.Find returns null when nothing matches, and IndexOf(null) then gives -1, which is
        // mapped to 0 below.
        var index = list.IndexOf(list.Find(r => string.Equals(lastIndex, GetResultIndex(r))));

        if (index < 0 || index >= list.Count)
            return 0;
        return index;
    }

    private string GetResultDescription(Tuple<DrawingDocumentItem, IElementItem> result)
    {
        var item = result.Item1;
        var element = result.Item2;
        // Parameters in the caption are resolved against the item before display.
        var caption = documentParameterService.ProcessParameters(item.GetCaption(), item);

        // Display additional item information
        if (element != null)
            return $"{element.Description} in {caption}";
        return caption;
    }

    private void ShowResults(DrawingDocument document, IDrawingDocumentUI ui,
        List<Tuple<DrawingDocumentItem, IElementItem>> list)
    {
        var workSpace = GlobalVars.DXPWorkSpace;
        var msgManager = workSpace?.DM_MessagesManager();
        // Without a workspace message manager, the panel listing is skipped.
        if (msgManager == null)
            return;

        var fileName = document.FileName;

        var fileWasSelected = false;

        var msgClassName = $"Find: {options.TextToFind}";
        foreach (var f in list)
        {
            // The panel is shown, and earlier messages for this search text are cleared, only
            // once, before the first result.
            if (!fileWasSelected)
            {
                Commands.ShowMessagePanel();
                msgManager.ClearMessagesOfClass(msgClassName);
                fileWasSelected = true;
            }


            var caption = GetResultDescription(f);
            var @params = GetMessageParams(fileName, f.Item1, f.Item2, ui);

            // A hit whose bounds cannot be computed gets no message.
            if (!string.IsNullOrEmpty(@params))
                msgManager.AddMessage(
                    msgClassName, // class
                    caption, // message
                    "Draftsman", // classification
                    fileName, // docName
                    "PcbDrawing:Zoom", // docKind
                    @params, // params
                    347, // iconsIndex
                    false, // callback
                    "", // documentCallbackString
                    ""); // callbackString
        }
    }

    private bool ShowFindTextDialog()
    {
        // Only an accepted dialog replaces the options; a cancel keeps the old options and stops
        // Find.
        if (dialogService.ShowDialog<FindTextOptionsViewModel, FindTextOptions>("Find text", out var newOptions,
                options) != true)
            return false;
        options = newOptions;
        return true;
    }

    private string GetMessageParams(string docName, DrawingDocumentItem item, IElementItem element,
        IDrawingDocumentUI ui)
    {
        if (GetElementRect(item, element, ui, out var itemRect) == false)
            return null;

        var @params = string.Empty;
        // Packs the target rectangle's top-left corner and size into the parameter string for the
        // panel message's zoom action.
        Utils.SetParamterValue(ref @params, "Action", "window");
        Utils.SetParamterValue(ref @params, "FocusDoc", docName);
        Utils.SetParamterValue(ref @params, "X", itemRect.TopLeft.X.ToString("G"));
        Utils.SetParamterValue(ref @params, "Y", itemRect.TopLeft.Y.ToString("G"));
        Utils.SetParamterValue(ref @params, "W", itemRect.Width.ToString("G"));
        Utils.SetParamterValue(ref @params, "H", itemRect.Height.ToString("G"));
        return @params;
    }

    private bool GetElementRect(DrawingDocumentItem item, IElementItem element, IDrawingDocumentUI ui, out Rect rect)
    {
        rect = default;
        var pageRenderer = ui.GetPageRenderer(item.Page);
        // Bounds are only available when the page renders through a DocumentPageControl.
        if (pageRenderer?.Control is not DocumentPageControl page)
            return false;

        var itemRenderer = pageRenderer.GetItemRenderer(item);
        rect = itemRenderer.GetBounds();

        // For an element hit, the element's render item gives the position and size; when it has
        // none, the whole item's bounds are kept.
        if (element != null)
        {
            var renderElement = element.GetRenderItem(ui.GetPageRenderer);
            rect = renderElement == null
                ? rect
                : new Rect(renderElement.LocalToPage(new Point()), renderElement.Bounds.Size);
        }

        // Converts to canvas coordinates, shifts by the page's position on the canvas, then grows
        // 10% on each side; a 100×50 rectangle becomes 120×60.
        rect = page.RectOnPageToCanvas(rect);
        rect.Offset(new Vector(Canvas.GetLeft(page), Canvas.GetTop(page)));
        rect.Inflate(rect.Width * 0.1, rect.Height * 0.1);

        return true;
    }
}
