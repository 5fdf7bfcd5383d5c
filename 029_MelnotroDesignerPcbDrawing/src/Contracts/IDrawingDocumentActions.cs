using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.UI;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides support for doing drawing document actions for a specific document.
/// </summary>
public interface IDrawingDocumentActions : IDisposable
{
	/// <summary>
	/// Exports the opened document to *.pdf.
	/// </summary>
	void ExportDocumentToPdf();

	/// <summary>
	/// Exports the opened document to PDF file, silently
	/// </summary>
	void ExportDocumentToPdfSilent(string outputFilePath);

	/// <summary>
	/// Imports the items from DXF file into the current document
	/// </summary>
	void ImportFromDxf(string fileName);

	/// <summary>
	/// Exports the opened document to *.dxf.
	/// </summary>
	void ExportToDxf();

	/// <summary>
	/// Exports the document to a vector graphic format (SVG).
	/// </summary>
	/// <param name="fileName">File name to which to export.</param>
	/// <param name="pageMode">Page export mode.</param>
	/// <param name="output">Array of PageExportResult objects, containing the result files per page, when exporting in OneFilePerPage mode</param>
	void ExportToSvg(string fileName, PageExportMode pageMode, out PageExportResult[] output);

	/// <summary>
	/// Exports the document to a bitmap format (BMP, JPG, PNG).
	/// </summary>
	/// <param name="fileName">File name to which to export.</param>
	/// <param name="pageMode">Page export mode.</param>
	/// <param name="maxSize">Maximum size (width, height) in pixels of the bitmap.</param>
	/// <param name="transparentBackground">If true, the generated image will have a transparent background.</param>
	/// <param name="outputFiles">When exporting in OneFilePerPage mode, outputFiles will contain the file names of the generated files. In other modes, it will be null</param>
	void ExportToBitmap(string fileName, PageExportMode pageMode, System.Drawing.Size maxSize, bool transparentBackground, out string[] outputFiles);

	/// <summary>
	/// Prints the opened document.
	/// </summary>
	void PrintDocument();

	/// <summary>
	/// Adds a new page.
	/// </summary>
	void AddPage();

	/// <summary>
	/// Removes a page on the opened document.
	/// </summary>
	/// <param name="page">Page to remove.</param>
	void RemovePage(DrawingDocumentPage page);

	/// <summary>
	/// Determines if the 'remove page' action can be executed
	/// </summary>
	/// <param name="page">Page to remove.</param>
	/// <returns>True if the deletion can be executed, false otherwise.</returns>
	bool CanRemovePage(DrawingDocumentPage page);

	/// <summary>
	/// Undoes the last modification performed to the opened document.
	/// </summary>
	void Undo();

	/// <summary>
	/// Gets a flag indicating if Undo can be executed.
	/// </summary>
	bool CanUndo { get; }

	/// <summary>
	/// Redoes the last modification undone on the opened document.
	/// </summary>
	void Redo();

	/// <summary>
	/// Gets a flag indicating if Redo can be executed.
	/// </summary>
	bool CanRedo { get; }

	/// <summary>
	/// Removes the target items and all items snapped to or dependent from the target items.
	/// </summary>
	/// <param name="targetItems">Target items.</param>
	void DeleteAllItemsDependentFrom(IEnumerable<DrawingDocumentItem> targetItems);

	/// <summary>
	/// The same for one target item (the properties panels pass the edited item).
	/// </summary>
	void DeleteAllItemsDependentFrom(DrawingDocumentItem targetItem);

	/// <summary>
	/// Fix all items dependent from the target items.
	/// </summary>
	/// <param name="targetItems">Target items.</param>
	void RedrawAllItemsDependentFrom(IEnumerable<DrawingDocumentItem> targetItems);

	/// <summary>
	/// Removes the selected items and also all items snapped to or dependent from the selected items.
	/// </summary>
	void DeleteSelectedDrawingItems();

	/// <summary>
	/// Removes the target items and also all items snapped to or dependent from the target items.
	/// </summary>
	/// <param name="items">Items to delete.</param>
	void DeleteDrawingItems(IEnumerable<DrawingDocumentItem> items);

	/// <summary>
	/// Gets a flag indicating if there is a selection of removable items (table row and column exceptions).
	/// </summary>
	bool CanDeleteSelectedDrawingItems { get; }

	/// <summary>
	/// Removes all items with broken snaps.
	/// </summary>
	void RemoveAllItemsWithBrokenSnaps();

	/// <summary>
	/// Zooms to document selection.
	/// </summary>
	void FitSelected();

	/// <summary>
	/// Zooms to document sheet.
	/// </summary>
	void FitSheet();

	/// <summary>
	/// Zooms to document content.
	/// </summary>
	void Fit();

	/// <summary>
	/// Zooms to entire page content.
	/// </summary>
	void Pan();

	/// <summary>
	/// Shows the document options dialog.
	/// </summary>
	void ShowDocumentOptionsUI();

	/// <summary>
	/// Updates the document's board information.
	/// </summary>
	void UpdateBoard();

	/// <summary>
	/// Determines if an item of the given type can be inserted in the document.
	/// </summary>
	/// <param name="itemType">Item type to verify.</param>
	/// <returns>True if can be inserted.</returns>
	bool CanInsert(DrawingDocumentItemType itemType);

	/// <summary>
	/// Inserts a callout item.
	/// </summary>
	void InsertCallout();

	/// <summary>
	/// Inserts a note item.
	/// </summary>
	void InsertNote();

	/// <summary>
	/// Inserts a circle item.
	/// </summary>
	void InsertCircle();

	/// <summary>
	/// Inserts a composite arc item.
	/// </summary>
	void InsertArc();

	/// <summary>
	/// Inserts an arc item.
	/// </summary>
	void InsertArc3PointArc();

	/// <summary>
	/// Inserts a region item.
	/// </summary>
	void InsertRegion();

	/// <summary>
	/// Inserts a line item.
	/// </summary>
	void InsertLine();

	/// <summary>
	/// Inserts a rectangle item.
	/// </summary>
	void InsertRectangle();

	/// <summary>
	/// Inserts a text item.
	/// </summary>
	void InsertText();

	/// <summary>
	/// Inserts a picture item.
	/// </summary>
	void InsertPicture();

	/// <summary>
	/// Inserts a board assembly view item.
	/// </summary>
	/// <param name="argParameters">Can contain "command" as parameter name and "RefreshBounds" as value. This will tell the document that, after the view is created,
	/// it must refresh its X and Y bounds to make sure that they are overlapping the sheet bounds</param>
	void InsertBoardAssemblyView(string argParameters);

	/// <summary>
	/// Inserts a board projection view item.
	/// </summary>
	void InsertBoardProjectionView();

	/// <summary>
	/// Inserts a board fabrication view item.
	/// </summary>
	void InsertBoardFabricationView();

	/// <summary>
	/// Inserts a board section view item.
	/// </summary>
	void InsertBoardSectionView();

	/// <summary>
	/// Inserts an MBA section view item.
	/// </summary>
	void InsertMbaSectionView();

	/// <summary>
	/// Inserts a board detail view item.
	/// </summary>
	/// <param name="argParameters">Can contain "command" as parameter name and "RefreshBounds" as value. This will tell the document that, after the view is created,
	/// it must refresh its X and Y bounds to make sure that they are overlapping the sheet bounds</param>
	void InsertBoardDetailView(string argParameters);

	/// <summary>
	/// Inserts a board region view item.
	/// </summary>
	void InsertBoardRegionView();

	/// <summary>
	/// Inserts a counter hole view item.
	/// </summary>
	void InsertCounterHoleView();

	/// <summary>
	/// Inserts a via type view item.
	/// </summary>
	void InsertViaTypeView();

	/// <summary>
	/// Inserts a board realistic view item.
	/// </summary>
	void InsertBoardRealisticView();

	/// <summary>
	/// Inserts a component view item.
	/// </summary>
	void InsertComponentView();

	/// <summary>
	/// Inserts a harness component view item.
	/// </summary>
	void InsertHarnessComponentView();

	/// <summary>
	/// Inserts a linear dimension item.
	/// </summary>
	void InsertLinearDimension();

	/// <summary>
	/// Inserts a radial dimension item.
	/// </summary>
	void InsertRadialDimension();

	/// <summary>
	/// Inserts a diametral dimension item.
	/// </summary>
	void InsertDiametralDimension();

	/// <summary>
	/// Inserts an angular dimension item.
	/// </summary>
	void InsertAngularDimension();

	/// <summary>
	/// Inserts ordinate dimension items.
	/// </summary>
	void InsertOrdinateDimensions();

	/// <summary>
	/// Inserts an axis scale item.
	/// </summary>
	void InsertAxisScale();

	/// <summary>
	/// Inserts a drill table item.
	/// </summary>
	void InsertDrillTable();

	/// <summary>
	/// Inserts a transmission line table item.
	/// </summary>
	void InsertTransmissionLineTable(string argParameters);

	/// <summary>
	/// Inserts a drill view item.
	/// </summary>
	void InsertDrillView();

	/// <summary>
	/// Inserts a layer stack legend item.
	/// </summary>
	void InsertLayerStackLegend();

	/// <summary>
	/// Inserts a bill of material item.
	/// </summary>
	void InsertBillOfMaterials();

	/// <summary>
	/// Inserts a table item.
	/// </summary>
	void InsertTable();

	/// <summary>
	/// Inserts a surface finish item.
	/// </summary>
	void InsertSurfaceFinish();

	/// <summary>
	/// Inserts a datum feature item.
	/// </summary>
	void InsertDatumFeature();

	/// <summary>
	/// Inserts a feature control frame item.
	/// </summary>
	void InsertFeatureControlFrame();

	/// <summary>
	/// Inserts a center mark item.
	/// </summary>
	void InsertCenterMark();

	/// <summary>
	/// Asks the user to save a document as a sheet template if it doesn't conform.
	/// </summary>
	/// <param name="document">Document to verify for conformance.</param>
	/// <returns>True if the document is conforming or the user has opted to save it in any case.</returns>
	bool AskSaveDocumentAsSheetTemplateIfNotConforms(DrawingDocument document);

	/// <summary>
	/// Asks the user to save a document as a document template if it doesn't conform.
	/// </summary>
	/// <param name="document">Document to verify for conformance.</param>
	/// <returns>True if the document is conforming or the user has opted to save it in any case.</returns>
	bool AskSaveDocumentAsDocumentTemplateIfNotConforms(DrawingDocument document);

	/// <summary>
	///     Toggles the snapping of all applicable operations within the open Drawing document.
	/// </summary>
	void ToggleSnapping();

	/// <summary>
	/// Selects all items in the current document.
	/// </summary>
	void SelectAll();

	/// <summary>
	/// Starts a selection mode.
	/// </summary>
	/// <param name="mode">Selection mode.</param>
	/// <param name="drawMode">Selection drawing mode.</param>
	void StartSelectionMode(SelectionMode mode, SelectionDrawMode drawMode = SelectionDrawMode.Frame);

	/// <summary>
	/// Copies the selected items to the clipboard.
	/// </summary>
	/// <param name="parameters">
	/// Parameters being sent.
	/// If the parameter name is "command" and its value is "copy_to_footprint_library" then the copied text is being copied as a packed footprint.
	/// </param>
	void CopyToClipboard(string parameters);

	/// <summary>
	/// Gets a flag indicating if Copy can be executed.
	/// </summary>
	bool CanCopyToClipboard { get; }

	/// <summary>
	/// Deletes the selected items and copies them to the clipboard.
	/// </summary>
	/// <param name="parameters">
	/// Parameters being sent.
	/// If the parameter name is "command" and its value is "cut_to_footprint_library" then the cut text is being copied as a packed footprint.
	/// </param>
	void CutToClipboard(string parameters);

	/// <summary>
	/// Gets a flag indicating if Cut can be executed.
	/// </summary>
	bool CanCutToClipboard { get; }

	/// <summary>
	/// Pastes the document items from the clipboard to the current page.
	/// </summary>
	/// <param name="parameters">
	/// Parameters being sent.
	/// </param>
	void PasteFromClipboard(string parameters);

	/// <summary>
	/// Wait for the document to render all its items. Don't use in full-editing fields.
	/// </summary>
	void WaitForRenderIdle();

	/// <summary>
	/// Gets a flag indicating if Paste can be executed.
	/// </summary>
	bool CanPasteFromClipboard { get; }

	/// <summary>
	/// Opens a properties popup window for the selected item.
	/// </summary>
	void EditSelectedItemProperties();

	/// <summary>
	/// Selects the next item under the currently selected one.
	/// </summary>
	void SelectNextOverlappedRenderItem();

	/// <summary>
	/// Sets the document view mode.
	/// </summary>
	/// <param name="viewMode">Document view mode.</param>
	void SetDocumentViewMode(DocumentViewMode viewMode);

	/// <summary>
	/// Gets a flag indicating if the given page can be moved to a new position.
	/// </summary>
	/// <param name="page">Page to move.</param>
	/// <param name="newIndex">New page index.</param>
	bool CanMoveDocumentPage(DrawingDocumentPage page, int newIndex);

	/// <summary>
	/// Moves a document page to a new position.
	/// </summary>
	/// <param name="page">Page to move.</param>
	/// <param name="newIndex">New page index.</param>
	void MoveDocumentPage(DrawingDocumentPage page, int newIndex);

	/// <summary>
	/// Moves the selected items horizontally and vertically by the provided factor
	/// </summary>
	/// <param name="factorX">Move distance factor on X axis</param>
	/// <param name="factorY">Move distance factor of Y axis</param>
	void MoveSelected(double factorX, double factorY);

	/// <summary>
	/// Zooms in on the middle of the document.
	/// </summary>
	void ZoomIn();

	/// <summary>
	/// Zooms out on the middle of the document.
	/// </summary>
	void ZoomOut();

	/// <summary>
	/// Zooms to rectangle.
	/// </summary>
	/// <param name="rect">Rectangle region.</param>
	void Zoom(Rect rect);

	/// <summary>
	/// Moves the currently selected item or items if multi-selecting by the given distance X and Y creating a "move" command
	/// with the new location.
	/// </summary>
	/// <param name="parameters">String with X and Y move distance</param>
	void MoveSelection(string parameters);

	/// <summary>
	/// Rotates the currently selected item or items if multi-selecting by the given distance X and Y creating a "move" command
	/// with the new location.
	/// </summary>
	/// <param name="parameters"> String with rotation angle</param>
	void RotateSelection(string parameters);

	/// <summary>
	///	Initiate Find Text
	/// </summary>
	void FindText();

	/// <summary>
	/// Initiate on Find Next Text.
	/// </summary>
	void FindNextText();

	/// <summary>
	/// Shows the edit snap grid dialog.
	/// </summary>
	void EditSnapGrid();

	/// <summary>
	/// Starts the format painter.
	/// </summary>
	/// <param name="item">Document item.</param>
	/// <param name="elementItem">Element item.</param>
	void StartFormatPainter(DrawingDocumentItem item, IElementItem elementItem);

	/// <summary>
	/// Adds calllout target
	/// </summary>
	/// <param name="item">Calllout target</param>
	void AddCalloutTarget(DrawingDocumentItem item);

	/// <summary>
	/// Deletes calllout target
	/// </summary>
	/// <param name="item">Callout target</param>
	void DeleteCalloutTarget(DrawingDocumentItem item);

	/// <summary>
	/// Creates a new comment thread.
	/// </summary>
	void CreateCommentThread();

	/// <summary>
	/// Starts an interactive freehand drawing for the given comment thread.
	/// </summary>
	/// <param name="threadId">Thread id.</param>
	void StartFreehandDrawing(string threadId);

	/// <summary>
	/// Updates the comment thread.
	/// </summary>
	void UpdateCommentThreads();

	/// <summary>
	/// Clears the comments threads.
	/// </summary>
	void ClearCommentThreads();

	/// <summary>
	/// Sets the active comment thread.
	/// </summary>
	/// <param name="threadId">Thread id.</param>
	/// <param name="showPopup">Show thread popup.</param>
	void SetActiveCommentThread(string threadId, bool showPopup);

	/// <summary>
	/// Shows the popup at the specified position for the given thread id.
	/// </summary>
	/// <param name="threadId">Thread id.</param>
	/// <param name="popupX">Popup X position.</param>
	/// <param name="popupY">Popup Y position.</param>
	void SetActiveCommentThreadAt(string threadId, int popupX, int popupY);

	/// <summary>
	/// Inserts the item of a given type into the document.
	/// </summary>
	/// <param name="itemType">Item type.</param>
	/// <param name="parameters">Placement parameters.</param>
	void InsertNewDrawingItem(DrawingDocumentItemType itemType, string parameters = null);
}
