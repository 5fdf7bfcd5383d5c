/*
 * Copies, cuts and pastes PCB drawing items and table cells through the Windows clipboard. On
 * copy, the items are cloned into a one-page temporary document and the ids that snapped items,
 * callouts and derived views use to point at each other are remapped. That document is then
 * serialized under a private format as base64, with plain text added next to it. On paste, the
 * document is decoded, the stored offset and source file name are read back, and its items are
 * cloned again into the target page; if the target is a different file, board information is
 * fetched for each item first. When a single table is focused, copied cell blocks or tab- and
 * newline-separated text go into its cells through the commands service. The sourceOffset field is
 * shared state: copy sets it before the temporary document is built, and paste overwrites it with
 * the stored value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Exported through MEF, so the Import fields below are filled in by composition, not by a
    /// constructor. Every public method relies on those services, so the instance must come from
    /// the container, not from new.
    /// </summary>
    [Export(typeof(IClipboardService))]
    public class ClipboardService : IClipboardService
    {
        /// <summary>
        /// Turns the temporary document into a byte stream and back. Copy and paste both use it, so
        /// the two ends must agree on one format.
        /// </summary>
        [Import]
        private IDataSerializationService dataSerializationService;

        /// <summary>
        /// All table cell edits go through this service as commands, and multi-cell edits are
        /// grouped into a single multi-command transaction.
        /// </summary>
        [Import]
        private ICommandsService commandsService;

        /// <summary>
        /// Used only to reach each item's renderer when building the plain-text clipboard content.
        /// </summary>
        [Import]
        private IDrawingDocumentUiService uiService;

        /// <summary>
        /// Passed to the table when it builds the text of the selected cells.
        /// </summary>
        [Import]
        private IDocumentParameterService documentParameterService;

        /// <summary>
        /// Private clipboard format for a serialized document holding copied drawing items. Its
        /// payload is a base64 string.
        /// </summary>
        private const string DrawingItemsDataFormat = "MelnotroPcbDrawingItems";
        /// <summary>
        /// Private clipboard format for a serialized document whose only item is a table carrying
        /// just the copied cells.
        /// </summary>
        private const string TableCellsDataFormat = "MelnotroPcbDrawingTableCells";
        /// <summary>
        /// Name of a parameter written into the temporary document. Paste compares its value with
        /// the target file name to pick the same-document or different-document path.
        /// </summary>
        private const string FileNameParameterName = "__ClipboardSourceFileName";
        /// <summary>
        /// Name of a parameter holding the copy offset, formatted with the invariant culture so it
        /// parses the same way on any locale.
        /// </summary>
        private const string OffsetParameterName = "__ClipboardSourceOffset";

        /// <summary>
        /// Set by copy and cut from the caller's offset, then read by CreateTempDocument. Paste
        /// replaces it with the offset stored in the clipboard document, or a zero vector if none
        /// is stored.
        /// </summary>
        private Vector sourceOffset;

        /// <summary>
        /// Requires both that the format is present and that its payload is a string. Data placed
        /// under the same name in another type is therefore ignored, and the later string cast
        /// cannot fail.
        /// </summary>
        private static bool ContainsStringDataFormat(string format)
        {
            return Clipboard.ContainsData(format) && Clipboard.GetData(format) is string;
        }

        /// <summary>
        /// True when either private format is on the clipboard, so a copied cell block also counts
        /// as pasteable document content.
        /// </summary>
        private static bool IsClipboardContainsDocumentItem()
        {
            return ContainsStringDataFormat(DrawingItemsDataFormat)
                || ContainsStringDataFormat(TableCellsDataFormat);
        }

        /// <summary>
        /// Drawing items are checked first, so if both formats are present the item document wins.
        /// The empty string is returned only when neither format holds a string.
        /// </summary>
        private static string GetClipboardDocumentItemText()
        {
            if (ContainsStringDataFormat(DrawingItemsDataFormat)) return (string)Clipboard.GetData(DrawingItemsDataFormat);
            if (ContainsStringDataFormat(TableCellsDataFormat)) return (string)Clipboard.GetData(TableCellsDataFormat);
            return string.Empty;
        }

        private static bool IsClipboardContainsTableCells()
        {
            return ContainsStringDataFormat(TableCellsDataFormat);
        }

        /// <summary>
        /// Accepts either the default text format or Unicode text, so text placed by other programs
        /// in either form enables pasting into a table.
        /// </summary>
        private static bool IsClipboardContainsText()
        {
            return Clipboard.ContainsText() || Clipboard.ContainsText(TextDataFormat.UnicodeText);
        }

        /// <summary>
        /// True only for a collection of exactly one item that is a TableItem. Count() walks the
        /// whole sequence, so a long or lazy sequence is fully enumerated.
        /// </summary>
        public bool IsTableItemContentFocused(IEnumerable<DrawingDocumentItem> drawingDocumentItems)
        {
            return drawingDocumentItems != null && drawingDocumentItems.Count() == 1 &&
                   drawingDocumentItems.First() is TableItem;
        }

        /// <summary>
        /// Decides whether part of a table's content, rather than the table as a whole, is
        /// selected. Both ends null gives false, and exactly one null end gives true. With both
        /// ends set, equal coordinates (a single caret cell) give false and different ones give
        /// true; for example, SelStart (1,1) with SelEnd (2,3) is a selection.
        /// </summary>
        public bool IsTableItemContentSelected(IEnumerable<DrawingDocumentItem> drawingDocumentItems)
        {
            if (drawingDocumentItems != null && drawingDocumentItems.Count() == 1)
            {
                var tableItem = drawingDocumentItems.First() as TableItem;
                if (tableItem != null)
                {
                    var selStart = tableItem.SelStart;
                    var selEnd = tableItem.SelEnd;

                    if (selStart.HasValue != selEnd.HasValue) return true;
                    if (!selStart.HasValue) return false;

                    return selStart.GetValueOrDefault() != selEnd.GetValueOrDefault();
                }
            }

            return false;
        }

        /// <summary>
        /// Read by callers after a paste to learn the offset that was stored when the data was
        /// copied.
        /// </summary>
        public Vector SourceOffset
        {
            get { return sourceOffset; }
        }

        public Point SourceOriginWindowPoint
        {
            get;
            set;
        }

        /// <summary>
        /// Cutting has the same precondition as copying: at least one passed item must pass
        /// CanCopy.
        /// </summary>
        public bool CanCutToClipboard(IEnumerable<DrawingDocumentItem> drawingDocumentItems)
        {
            return CanCopyToClipboard(drawingDocumentItems);
        }

        /// <summary>
        /// A null collection, or one where every item is rejected by CanCopy, cannot be copied. A
        /// single copyable item is enough.
        /// </summary>
        public bool CanCopyToClipboard(IEnumerable<DrawingDocumentItem> drawingDocumentItems)
        {
            if (drawingDocumentItems == null) return false;
            return drawingDocumentItems.Any(CanCopy);
        }

        /// <summary>
        /// Puts the selected cells on the clipboard in two forms. The plain text lets other
        /// programs paste the values. The serialized temporary document carries the cell formatting
        /// for pasting back into a table.
        /// </summary>
        private void CopyTableCells(TableItem table)
        {
            var dataObject = new DataObject();
            dataObject.SetText(table.GetSelectedCellsText(documentParameterService));

            var tempDocument = CreateTempDocument(table.Document);
            // The table is cloned as a whole, and then its rows are replaced with clones of the
            // selected cells only. The stored table therefore has the shape of the selection,
            // which SetTableCells later uses to size the paste.
            var tempTable = (TableItem)table.Clone(tempDocument, CloneTarget.TempDocument);
            tempTable.Rows = table.CloneSelectedCells();
            tempDocument.Pages.First().Items.Add(tempTable);

            using (var ms = new MemoryStream())
            {
                dataSerializationService.SaveDocument(tempDocument, ms);
                // The stream is rewound before ToArray, though ToArray returns the whole buffer
                // regardless of position.
                ms.Position = 0;
                dataObject.SetData(TableCellsDataFormat, Convert.ToBase64String(ms.ToArray()));
            }

            Clipboard.SetDataObject(dataObject);
        }

        /// <summary>
        /// Builds an empty one-page document that shares the source's board reference and source
        /// name. It also records the current sourceOffset and the source file name as parameters,
        /// so sourceOffset must already be set when this runs.
        /// </summary>
        private DrawingDocument CreateTempDocument(DrawingDocument sourceDocument)
        {
            var tempDocument = new DrawingDocument
            {
                DocumentOptions = new DrawingDocumentOptions
                {
                    LineStyleSettings = new LineStyleSettings(),
                },
                BoardReference = sourceDocument.BoardReference,
                SourceDocumentName = sourceDocument.SourceDocumentName,
                Parameters =
                {
                    new DrawingDocumentParameter
                    {
                        Name = OffsetParameterName,
                        Value = sourceOffset.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    },
                    new DrawingDocumentParameter
                    {
                        Name = FileNameParameterName,
                        Value = sourceDocument.FileName,
                    }
                }
            };
            // Copy and paste both read Pages.First(), so the temporary document must always have
            // exactly this one page.
            var tempPage = new DrawingDocumentPage(tempDocument);
            tempDocument.Pages.Add(tempPage);
            return tempDocument;
        }

        /// <summary>
        /// Uses the original items, not their clones, because it looks up renderers through the
        /// live UI for each item's document and page. Each renderer with text adds one line. No
        /// text format is added when none of them has text.
        /// </summary>
        private void AddItemsText(List<DrawingDocumentItem> copyable, DataObject dataObject)
        {
            var stringBuilder = new StringBuilder();
            foreach (var item in copyable)
            {
                var pageUi = uiService.GetDocumentUi(item.Document);
                var ui = pageUi.GetPageRenderer(item.Page);
                var itemRenderer = ui.GetItemRenderer(item);
                if (itemRenderer.HasText) stringBuilder.AppendLine(itemRenderer.GetText());
            }

            if (stringBuilder.Length > 0)
            {
                dataObject.SetText(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// Clones the copyable items into a temporary document with stub board data, keeps only the
        /// clones whose references can be remapped, and then serializes the result. Plain text is
        /// added before the data object is placed on the clipboard.
        /// </summary>
        private void CopyItemsToClipboard(List<DrawingDocumentItem> copyable, DrawingDocument sourceDocument)
        {
            DrawingDocument tempDocument = CreateTempDocument(sourceDocument);

            // Only empty placeholders for the sides and layers the copied views use are stored,
            // stored under the same board reference key the temporary document carries.
            IDocumentBoardData tempBoardData = CloneStubBoardData(sourceDocument.BoardData, copyable);
            tempDocument.BoardDataRepository.SetBoardData(tempDocument.BoardReference, tempBoardData);

            // correlate copied items with originals  so that we can: 
            // 1. patch ids of depended items.
            // 2. guarantee an order of dependent items
            var oldToNewIntIdsMapping = new Dictionary<int, int>();
            // Note elements are identified by string ids, so they need a mapping separate from the
            // integer item ids.
            var oldToNewStringIdsMapping = new Dictionary<string, string>();
            // Every clone is made, and both mappings are filled, before any patching. A reference
            // to an item later in the list can therefore still be resolved.
            var clonedItems = CloneItemsTgalbeVio(copyable, tempDocument, oldToNewIntIdsMapping, oldToNewStringIdsMapping, CloneTarget.TempDocument);

            var tempPage = tempDocument.Pages.First();
            foreach (var item in clonedItems)
            {
                bool isDependentItem;
                // A clone whose reference points at an item outside the copied set fails the patch
                // and is left off the temporary page. The dependency flag is not used here.
                if (PatchDependentItemRelationIdsIfNeeded(item, oldToNewIntIdsMapping, oldToNewStringIdsMapping, out isDependentItem))
                {
                    tempPage.Items.Add(item);
                }
            }

            var dataObject = new DataObject();
            using (var ms = new MemoryStream())
            {
                this.dataSerializationService.SaveDocument(tempDocument, ms);
                ms.Position = 0;
                dataObject.SetData(DrawingItemsDataFormat, Convert.ToBase64String(ms.ToArray()));
            }

            AddItemsText(copyable, dataObject);
            Clipboard.SetDataObject(dataObject);
        }

        /// <summary>
        /// The offset is stored before anything else because both copy paths build a temporary
        /// document that reads it. A null collection leaves the offset unchanged.
        /// </summary>
        public void CopyToClipboard(IEnumerable<DrawingDocumentItem> drawingDocumentItems, Vector offset)
        {
            if (drawingDocumentItems == null) return;

            sourceOffset = offset;
            // A partial selection inside a single table copies cells, not the table item.
            if (IsTableItemContentSelected(drawingDocumentItems))
            {
                CopyTableCells((TableItem)drawingDocumentItems.First());
                return;
            }

            var copyable = drawingDocumentItems.Where(CanCopy).ToList();
            // If every item is rejected by CanCopy, the clipboard is left as it was.
            if (copyable.Count == 0) return;

            // Single() throws when the passed items span more than one document, so all of them
            // must come from one document. Documents are taken from all passed items, not just the
            // copyable ones.
            var sourceDocument = drawingDocumentItems.Select(c => c.Document).Distinct().Single();

            CopyItemsToClipboard(copyable, sourceDocument);
        }

        /// <summary>
        /// Datum features and feature control frames are refused only while snapped. Every other
        /// item type, snapped or not, can be copied.
        /// </summary>
        public static bool CanCopy(DrawingDocumentItem target)
        {
            if (target.ItemType == DrawingDocumentItemType.DatumFeature && target.IsSnappedItem()) return false;
            if (target.ItemType == DrawingDocumentItemType.FeatureControlFrame && target.IsSnappedItem()) return false;
            return true;
        }

        /// <summary>
        /// Cutting cells keeps the cells themselves and only clears their text. Each cleared cell
        /// is one property-change command.
        /// </summary>
        private void DoCut(TableItem table)
        {
            foreach (var cellPoint in table.GetSelectedCells())
            {
                var change = new ObjectPropertyChangeCommand
                {
                    Document = table.Document,
                    Object = table.GetCell(cellPoint),
                    PropertyName = "Text",
                    Value = string.Empty,
                };

                commandsService.Execute(change);
            }
        }

        /// <summary>
        /// For a partial table selection, the cells are copied first and then cleared inside one
        /// multi-command transaction. Otherwise the items are copied and then removed through the
        /// UI's delete action. The copy must come first so the data is on the clipboard before
        /// anything is deleted.
        /// </summary>
        public void CutToClipboard(IDrawingDocumentUI ui, IEnumerable<DrawingDocumentItem> drawingDocumentItems, Vector offset)
        {
            if (IsTableItemContentSelected(drawingDocumentItems))
            {
                sourceOffset = offset;
                var selectedTable = (TableItem)drawingDocumentItems.First();
                CopyTableCells(selectedTable);
                commandsService.DoInMultyCommandTransaction(() => DoCut(selectedTable));
            }
            else if (drawingDocumentItems.EmptyIfNull().Any())
            {
                CopyToClipboard(drawingDocumentItems, offset);
                ui.Actions.DeleteDrawingItems(drawingDocumentItems);
            }
        }

        /// <summary>
        /// Spreads text over the table, starting at SelStart or at (0,0) if none is set. Lines map
        /// to rows and tab-separated fields to columns, and anything beyond the table edge is
        /// dropped. For example, with SelStart (1,0) on a 3-column, 2-row table, "a\tb\tc" +
        /// NewLine + "d" writes a at (1,0), b at (2,0) and d at (1,1); c is dropped. The selection
        /// becomes (1,0)-(2,1).
        /// </summary>
        private void SetTableSelectedCellsText(TableItem table, string text)
        {
            var xStart = table.SelStart.HasValue ? table.SelStart.Value.X : 0;
            var yStart = table.SelStart.HasValue ? table.SelStart.Value.Y : 0;

            // These track the furthest column and row actually reached, so the final selection
            // covers the written block and not the raw text size.
            var undoXEnd = xStart;
            var undoYEnd = yStart;

            // All cell writes share one transaction. If any write throws, the whole set is
            // cancelled and the exception is rethrown unchanged.
            commandsService.BeginMultiCommandTransaction();
            try
            {
                // Rows are split on Environment.NewLine exactly, so text with a different line
                // ending stays a single row.
                var rows = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                for (var y = 0; y < rows.Length && y + yStart < table.RowsCount; y++)
                {
                    undoYEnd = y + yStart;
                    var cells = rows[y].Split(new string[] { "\t" }, StringSplitOptions.None);
                    for (var x = 0; x < cells.Length && x + xStart < table.ColumnsCount; x++)
                    {
                        if (x + xStart > undoXEnd)
                        {
                            undoXEnd = x + xStart;
                        }
                        // Cells whose MergedMap entry is non-null are skipped. They still count
                        // toward the selection bounds.
                        if (table.MergedMap[x + xStart, y + yStart] == null)
                        {
                            var change = new ObjectPropertyChangeCommand
                            {
                                Document = table.Document,
                                Object = table.GetCell(x + xStart, y + yStart),
                                PropertyName = "Text",
                                Value = cells[x],
                            };

                            commandsService.Execute(change);
                        }
                    }
                }

                commandsService.CommitMultiCommandTransaction(false);
            }
            catch
            {
                commandsService.CancelMultiCommandTransaction();
                throw;
            }

            // The selection is updated only after a successful commit, because a failure rethrows
            // before reaching this line.
            table.SelStart = new CellCoords(xStart, yStart);
            table.SelEnd = new CellCoords(undoXEnd, undoYEnd);
        }

        /// <summary>
        /// Decodes the base64 payload from whichever private format GetClipboardDocumentItemText
        /// picks and loads it as a document. Invalid base64 makes Convert.FromBase64String throw a
        /// FormatException.
        /// </summary>
        private DrawingDocument GetDocumentFromClipboard()
        {
            var base64Text = GetClipboardDocumentItemText();
            var document = default(DrawingDocument);
            using (var ms = new MemoryStream())
            using (var bw = new BinaryWriter(ms))
            {
                var bytes = Convert.FromBase64String(base64Text);
                bw.Write(bytes);
                bw.Flush();

                // The writer leaves the stream at its end, so it must be rewound or LoadDocument
                // would read nothing.
                ms.Position = 0;

                document = this.dataSerializationService.LoadDocument(ms);
            }
            return document;
        }

        /// <summary>
        /// Copies cell parameters from the source table into the destination, starting at the
        /// top-left of the destination's current selection and clipped at its edges. For example, a
        /// 3x3 source pasted at (2,1) into a 4-column, 3-row table fills columns 2-3 and rows 1-2,
        /// and the selection becomes (2,1)-(3,2).
        /// </summary>
        private void SetTableCells(TableItem source, TableItem destination)
        {
            int startX, startY, endX, endY;
            destination.CalcSelectedParams(out startX, out startY, out endX, out endY);
            // The end values from CalcSelectedParams are replaced. Only its start values are used,
            // and the new ends mark the clipped paste area.
            endX = Math.Min(startX + source.ColumnsCount - 1, destination.ColumnsCount - 1);
            endY = Math.Min(startY + source.RowsCount - 1, destination.RowsCount - 1);

            for (int x = 0; x < source.ColumnsCount && x + startX < destination.ColumnsCount; x++)
            {
                for (int y = 0; y < source.RowsCount && y + startY < destination.RowsCount; y++)
                {
                    this.commandsService.Execute(new Implementation.Commands.Table.TableCopyCellParamsCommand
                    (
                       destination,
                       source.GetCell(x, y),
                       destination.GetCell(startX + x, startY + y)
                    ));
                }
            }

            destination.SelStart = new CellCoords(startX, startY);
            destination.SelEnd = new CellCoords(endX, endY);
        }

        /// <summary>
        /// A focused single table with text on the clipboard takes priority. Copied cells and
        /// copied items both add text, so even copied drawing items are pasted as text into the
        /// table in that case. Otherwise the document formats are pasted as items. Null is returned
        /// after a table paste and when nothing applies; only an item paste returns a collection.
        /// </summary>
        public IEnumerable<DrawingDocumentItem> PasteFromClipboard(IDrawingDocumentUI ui, DrawingDocumentPage targetPage)
        {
            if (IsClipboardContainsText() && IsTableItemContentFocused(ui.Editing.SelectedItems))
            {
                // one of our table cells
                var destinationTable = (TableItem)ui.Editing.SelectedItems.First();
                if(IsClipboardContainsTableCells())
                {
                    // A table-cells document holds one table on its first page. If the first item
                    // is not a table, nothing is pasted.
                    var sourceTable = GetDocumentFromClipboard().Pages.First().Items.FirstOrDefault() as TableItem;
                    if (sourceTable != null)
                    {
                        commandsService.DoInMultyCommandTransaction(()=> SetTableCells(sourceTable, destinationTable));
                    }
                }
                else
                {
                    // Plain text from any source is written cell by cell using tab and newline
                    // separators.
                    SetTableSelectedCellsText(destinationTable, Clipboard.GetText());
                }
            }
            else if (IsClipboardContainsDocumentItem())
            {
                var sourceDocument = GetDocumentFromClipboard();
                return PasteItemsFromTempDocument(ui, targetPage, sourceDocument);
            }

            return null;
        }

        /// <summary>
        /// Clones each item into the target document and records old-to-new item ids. For notes, it
        /// also records element ids paired by index, which assumes the clone keeps the same
        /// elements in the same order. Dictionary.Add throws on a repeated source id, so the source
        /// items must have distinct ids.
        /// </summary>
        private IEnumerable<DrawingDocumentItem> CloneItemsTgalbeVio(
            IEnumerable<DrawingDocumentItem> sourceItems,
            DrawingDocument targetDocument,
            Dictionary<int, int> oldToNewIntIdsMapping,
            Dictionary<string, string> oldToNewStringIdsMapping,
            CloneTarget target)
        {
            var result = new List<DrawingDocumentItem>();

            foreach (var sourceItem in sourceItems)
            {
                var clonedItem = sourceItem.Clone(targetDocument, target);
                oldToNewIntIdsMapping.Add(sourceItem.Id, clonedItem.Id);
                result.Add(clonedItem);

                if (sourceItem.ItemType == DrawingDocumentItemType.Note)
                {
                    var noteItem = (NoteDocumentItem)sourceItem;
                    var clonedNoteItem = (NoteDocumentItem)clonedItem;
                    for (var i = 0; i < noteItem.Elements.Count; i++)
                    {
                        oldToNewStringIdsMapping.Add(noteItem.Elements[i].Id, clonedNoteItem.Elements[i].Id);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds board data holding empty placeholders only. Each projection side used by a
        /// projection or assembly view gets one shared empty projection. Each layer used by a
        /// fabrication view, and the top or bottom overlay layer for an assembly view that shows
        /// silkscreen, gets an empty primitive list. Each side or layer is added once.
        /// </summary>
        private IDocumentBoardData CloneStubBoardData(IDocumentBoardData data, List<DrawingDocumentItem> copyable)
        {
            var clonedData = new DocumentBoardData();
            var emptyProjectionData = new ProjectionDrawingData
            {
                Bound = default(Rect),
                DrawingLines = new DrawingLine[0]
            };

            clonedData.Projection = new BoardProjectionInformation();
            foreach (var pv in copyable.Where(i => i.ItemType == DrawingDocumentItemType.BoardProjectionView).Cast<BoardProjectionView>())
            {
                if (clonedData.Projection.GetBoardAssemblyProjectionData(pv.ViewSide) == null)
                {
                    clonedData.Projection.SetBoardAssemblyProjectionData(pv.ViewSide, emptyProjectionData);
                }
            }

            var layersGeometry = new List<BoardLayerPrimitivesGeometry>();
            foreach (var fabricationView in copyable.Where(i => i.ItemType == DrawingDocumentItemType.BoardFabricationView).Cast<BoardFabricationView>())
            {
                if (!layersGeometry.Exists(i => i.Layer.V7LayerId == fabricationView.LayerV7Id))
                {
                    layersGeometry.Add(new BoardLayerPrimitivesGeometry
                    {
                        Layer = new BoardLayer { V7LayerId = fabricationView.LayerV7Id },
                        Primitives = new BoardPrimitiveGeometry[0],
                    });
                }
            }

            foreach (var pv in copyable.Where(i => i.ItemType == DrawingDocumentItemType.BoardAssemblyView).Cast<BoardAssemblyView>())
            {
                if (clonedData.Projection.GetBoardAssemblyProjectionData(pv.ProjectionSide) == null)
                {
                    clonedData.Projection.SetBoardAssemblyProjectionData(pv.ProjectionSide, emptyProjectionData);
                }

                // Assembly views need an overlay layer only when silkscreen is shown and the view
                // faces top or bottom. Other sides get just the projection placeholder.
                if (pv.SilkScreenDisplayMode == SilkScreenDisplayMode.None) continue;
                if (pv.ViewSide != BoardAssemblyViewSide.Top && pv.ViewSide != BoardAssemblyViewSide.Bottom) continue;

                var layerId = pv.ViewSide == BoardAssemblyViewSide.Top ? Constants.TopOverlayLayerTv7Id : Constants.BottomOverlayLayerTv7Id;
                if (!layersGeometry.Exists(i => i.Layer.V7LayerId == layerId))
                {
                    layersGeometry.Add(new BoardLayerPrimitivesGeometry
                    {
                        Layer = new BoardLayer { V7LayerId = layerId },
                        Primitives = new BoardPrimitiveGeometry[0],
                    });
                }
            }

            clonedData.LayersGeometry = new BoardLayersGeometryInformation
            {
                LayersGeometry = layersGeometry.ToArray()
            };

            return clonedData;
        }

        /// <summary>
        /// Restores the stored offset into sourceOffset, using a zero vector when it is missing or
        /// blank. First() throws if the file-name parameter is absent, so the clipboard document
        /// must come from CreateTempDocument. An ordinal comparison of file names chooses the paste
        /// path.
        /// </summary>
        private IEnumerable<DrawingDocumentItem> PasteItemsFromTempDocument(IDrawingDocumentUI ui, DrawingDocumentPage targetPage, DrawingDocument tempDocument)
        {
            var offsetParameter = tempDocument.Parameters.FirstOrDefault(x => x.Name == OffsetParameterName);
            this.sourceOffset = string.IsNullOrWhiteSpace(offsetParameter?.Value) ? new Vector() : Vector.Parse(offsetParameter.Value);

            var fileName = tempDocument.Parameters.First(x => x.Name == FileNameParameterName).Value;

            DrawingDocument document = targetPage.Document;
            if (fileName != document.FileName)
            {
                return PasteToDifferentDocument(ui, targetPage, tempDocument);
            }
            else
            {
                return PasteToSameDocument(targetPage, tempDocument);
            }
        }

        /// <summary>
        /// Clones the clipboard items into the target document and keeps those whose references
        /// remap. Non-dependent items are placed in front of dependent ones. Each candidate then
        /// needs board information from the retrieval service before it is added to the page. A
        /// PostUpdateBoardCommand runs only if at least one item was added.
        /// </summary>
        private IEnumerable<DrawingDocumentItem> PasteToDifferentDocument(IDrawingDocumentUI ui, DrawingDocumentPage targetPage, DrawingDocument tempDocument)
        {
            var tempPage = tempDocument.Pages.First();
            var targetDocument = targetPage.Document;

            var oldToNewIntIdsMapping = new Dictionary<int, int>();
            var oldToNewStringIdsMapping = new Dictionary<string, string>();
            var clonedItems = CloneItemsTgalbeVio(tempPage.Items, targetDocument, oldToNewIntIdsMapping, oldToNewStringIdsMapping, CloneTarget.DifferentDocument);

            var pasteCandidates = new List<DrawingDocumentItem>();
            foreach (var candidate in clonedItems)
            {
                bool isDependentItem;
                var isBoardRelated = !string.IsNullOrEmpty(this.boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(targetDocument));
                if (this.PatchDependentItemRelationIdsIfNeeded(candidate, oldToNewIntIdsMapping, oldToNewStringIdsMapping, out isDependentItem))
                {
                    // Item types listed in Constants.ItemsRequiredSource are dropped when the
                    // target document yields no source document name.
                    if (Constants.ItemsRequiredSource.Contains(candidate.ItemType) && !isBoardRelated)
                    {
                        continue;
                    }
                    if (isDependentItem)
                    {
                        pasteCandidates.Add(candidate);
                    }
                    else
                    {
                        // Inserting at index 0 puts every independent item ahead of the dependent
                        // ones, so sources such as parent views come first. This reverses the
                        // order among the independent items themselves.
                        pasteCandidates.Insert(0, candidate);
                    }
                }
            }

            var fileName = this.boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(targetDocument);
            var resultItems = new List<DrawingDocumentItem>();
            foreach (var candidate in pasteCandidates)
            {
                // An item for which board information cannot be retrieved is skipped, and it is
                // not in the returned list.
                if (!this.boardDataRetrievalUiService.RetrieveBoardInformationForItem(ui, fileName, candidate)) continue;

                resultItems.Add(candidate);
                targetPage.Items.Add(candidate);
            }

            if (resultItems.Any())
            {
                commandsService.Execute(new PostUpdateBoardCommand
                {
                    Document = targetDocument,
                    Page = targetPage
                });
            }

            return resultItems;
        }

        /// <summary>
        /// Within the same file, no board information is fetched. Every clone that passes the id
        /// patch is added, independent items first, and the added items are returned.
        /// </summary>
        private IEnumerable<DrawingDocumentItem> PasteToSameDocument(DrawingDocumentPage targetPage, DrawingDocument tempDocument)
        {
            var tempPage = tempDocument.Pages.First();
            var targetDocument = targetPage.Document;

            var oldToNewIntIdsMapping = new Dictionary<int, int>();
            var oldToNewStringIdsMapping = new Dictionary<string, string>();
            var clonedItems = CloneItemsTgalbeVio(tempPage.Items, targetDocument, oldToNewIntIdsMapping, oldToNewStringIdsMapping, CloneTarget.SameDocument);

            var pasteCandidates = new List<DrawingDocumentItem>();
            foreach (var candidate in clonedItems)
            {
                var isBoardRelated = !string.IsNullOrEmpty(this.boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(targetDocument));
                bool isDependentItem;
                if (this.PatchDependentItemRelationIdsIfNeeded(candidate, oldToNewIntIdsMapping, oldToNewStringIdsMapping, out isDependentItem))
                {
                    if (isDependentItem)
                    {
                        pasteCandidates.Add(candidate);
                    }
                    else
                    {
                        pasteCandidates.Insert(0, candidate);
                    }
                }
            }

            foreach (var candidate in pasteCandidates)
            {
                targetPage.Items.Add(candidate);
            }

            return pasteCandidates;
        }

        /// <summary>
        /// Only Snap-type anchors refer to another item. Other anchor types pass unchanged. A snap
        /// target outside the mapping fails the whole item.
        /// </summary>
        private bool PatchDimensionAnchorIfNeeded(SnapAnchor anchor, Dictionary<int, int> oldToNewIdsMapping)
        {
            if (anchor.AnchorType == SnapAnchorType.Snap)
            {
                int newItemId;
                if (!oldToNewIdsMapping.TryGetValue(anchor.SnapTargetItemId, out newItemId)) return false;

                anchor.SnapTargetItemId = newItemId;
            }

            return true;
        }

        /// <summary>
        /// Rewrites the references in a cloned item to point at the other clones. It returns false
        /// when a referenced item was not copied, and the caller then drops the item.
        /// isDependentItem starts from the item's snapped state and is forced true for section
        /// views, detail views and axis scales, which need their sources placed first.
        /// </summary>
        private bool PatchDependentItemRelationIdsIfNeeded(
            DrawingDocumentItem item,
            Dictionary<int, int> oldToNewIntIdsMapping,
            Dictionary<string, string> oldToNewStringIdsMapping,
            out bool isDependentItem)
        {
            isDependentItem = item.IsSnappedItem();

            switch (item.ItemType)
            {
                case DrawingDocumentItemType.Callout:
                    var callout = (CalloutDocumentItem)item;

                    // Each callout anchor is checked twice, once for a snapped target item and
                    // once for a note element source. Either check failing drops the whole
                    // callout.
                    for (var i = 0; i < callout.TargetAnchors.Count; i++)
                    {
                        var anchor = callout.TargetAnchors.GetAnchor(i);
                        if (anchor.AnchorType == SnapAnchorType.Snap)
                        {
                            int newId;
                            if (!oldToNewIntIdsMapping.TryGetValue(anchor.SnapTargetItemId, out newId)) return false;

                            anchor.SnapTargetItemId = newId;
                        }

                        var source = callout.TargetAnchors.GetSource(i);
                        if (source.SourceType == CalloutSourceType.NoteItem)
                        {
                            // A note source with no element id has nothing to remap, so the check
                            // moves on to the next anchor.
                            if (source.NoteElementId == null) continue;

                            string newId;
                            if (!oldToNewStringIdsMapping.TryGetValue(source.NoteElementId, out newId)) return false;

                            source.NoteElementId = newId;
                        }
                    }
                    break;
                case DrawingDocumentItemType.BoardSectionView:
                    isDependentItem = true;

                    var sectionView = (BoardSectionView)item;

                    int newSourceId;
                    // SourceViewId.Value throws if the section view has no source id, so a source
                    // id is required here.
                    if (!oldToNewIntIdsMapping.TryGetValue(sectionView.SourceViewId.Value, out newSourceId)) return false;

                    sectionView.SourceViewId = newSourceId;
                    break;
                case DrawingDocumentItemType.BoardDetailView:
                    isDependentItem = true;

                    var detailView = (BoardDetailView)item;

                    int newDetailSourceId;
                    if (!oldToNewIntIdsMapping.TryGetValue(detailView.SourceViewId.Value, out newDetailSourceId)) return false;

                    detailView.SourceViewId = newDetailSourceId;
                    break;
                case DrawingDocumentItemType.AngularDimension:
                    var angularDimension = (AngularDimensionDocumentItem)item;

                    if (!PatchDimensionAnchorIfNeeded(angularDimension.LineAnchor1, oldToNewIntIdsMapping)) return false;
                    if (!PatchDimensionAnchorIfNeeded(angularDimension.LineAnchor2, oldToNewIntIdsMapping)) return false;
                    break;
                case DrawingDocumentItemType.LinearDimension:
                    var linearDimension = (LinearDimensionDocumentItem)item;

                    if (!PatchDimensionAnchorIfNeeded(linearDimension.StartAnchor, oldToNewIntIdsMapping)) return false;
                    if (!PatchDimensionAnchorIfNeeded(linearDimension.EndAnchor, oldToNewIntIdsMapping)) return false;
                    break;
                case DrawingDocumentItemType.RadialDimension:
                    var radialDim = (RadialDimensionDocumentItem)item;
                    if (!this.PatchDimensionAnchorIfNeeded(radialDim.TargetAnchor, oldToNewIntIdsMapping)) return false;
                    break;
                case DrawingDocumentItemType.DiametralDimension:
                    var diametralDim = (DiametralDimensionDocumentItem)item;
                    if (!this.PatchDimensionAnchorIfNeeded(diametralDim.TargetAnchor, oldToNewIntIdsMapping)) return false;
                    break;
                case DrawingDocumentItemType.OrdinateDimensions:
                    // Ordinate dimensions are never copied or pasted because they always fail the
                    // patch.
                    return false;
                case DrawingDocumentItemType.AxisScale:
                    isDependentItem = true;
                    var axisScale = (AxisScaleDocumentItem)item;
                    if (!this.PatchDimensionAnchorIfNeeded(axisScale.StartAnchor, oldToNewIntIdsMapping)) return false;
                    if (!this.PatchDimensionAnchorIfNeeded(axisScale.EndAnchor, oldToNewIntIdsMapping)) return false;
                    break;
                case DrawingDocumentItemType.SurfaceFinish:
                    var surface = (SurfaceFinishDocumentItem)item;
                    var surfAnchor = surface.TargetAnchor;
                    // Surface finish and center mark return straight from the anchor patch, so
                    // their dependency flag stays as set from the snapped state.
                    return this.PatchSpecialSignSnapAnchorIfNeeded(surfAnchor, oldToNewIntIdsMapping);
                case DrawingDocumentItemType.CenterMark:
                    var center = (CenterMarkDocumentItem)item;
                    return this.PatchSpecialSignSnapAnchorIfNeeded(center.TargetAnchor, oldToNewIntIdsMapping);
            }

            return true;
        }

        /// <summary>
        /// A missing anchor needs no remap. Unlike PatchDimensionAnchorIfNeeded, any present anchor
        /// must map whatever its type, or the item is dropped.
        /// </summary>
        private bool PatchSpecialSignSnapAnchorIfNeeded(SnapAnchor anchor, Dictionary<int, int> oldToNewIdsMapping)
        {
            if(anchor == null)
            {
                return true;
            }
            int newItemId;
            if (!oldToNewIdsMapping.TryGetValue(anchor.SnapTargetItemId, out newItemId)) return false;

            anchor.SnapTargetItemId = newItemId;
            return true;
        }

        /// <summary>
        /// Combines the board data kinds that the page's item types need, visiting each type once.
        /// For example, a page holding a fabrication view and a drill table gives Fabrication,
        /// LayersGeometry and Drills.
        /// </summary>
        private BoardDataInformationType GetUpdateBoardOptions(DrawingDocumentPage page)
        {
            var result = BoardDataInformationType.None;
            foreach (var type in page.Items.Select(i => i.ItemType).Distinct())
            {
                switch (type)
                {
                    case DrawingDocumentItemType.BoardAssemblyView:
                        result |= BoardDataInformationType.Assembly;
                        result |= BoardDataInformationType.BillOfMaterials;
                        break;
                    case DrawingDocumentItemType.BoardProjectionView:
                        result |= BoardDataInformationType.Assembly;
                        result |= BoardDataInformationType.BillOfMaterials;
                        result |= BoardDataInformationType.Projection;
                        break;
                    case DrawingDocumentItemType.BoardFabricationView:
                        result |= BoardDataInformationType.Fabrication;
                        result |= BoardDataInformationType.LayersGeometry;
                        break;
                    case DrawingDocumentItemType.BoardDrillView:
                        result |= BoardDataInformationType.Drills;
                        result |= BoardDataInformationType.Assembly;
                        break;
                    case DrawingDocumentItemType.DrillTable:
                        result |= BoardDataInformationType.Drills;
                        break;
                    case DrawingDocumentItemType.BillOfMaterials:
                        result |= BoardDataInformationType.BillOfMaterials;
                        break;
                    case DrawingDocumentItemType.LayerStackLegend:
                        result |= BoardDataInformationType.LayersStack;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Matches the branches of PasteFromClipboard: either a private document format is present,
        /// or a single table is focused and text is available.
        /// </summary>
        public bool CanPasteFromClipboard(IDrawingDocumentUI ui)
        {
            return IsClipboardContainsDocumentItem() || (IsTableItemContentFocused(ui.Editing.SelectedItems) && IsClipboardContainsText());
        }

        /// <summary>
        /// Supplies the target document's source name, which gates board-dependent item types and
        /// provides the file name for board retrieval.
        /// </summary>
        [Import]
        private IBoardDiscoveryService boardDiscoveryService;

        /// <summary>
        /// Fetches board information for each item pasted into a different document and decides
        /// whether that item is kept.
        /// </summary>
        [Import]
        private IBoardDataRetrievalUiService boardDataRetrievalUiService;

    }
}
