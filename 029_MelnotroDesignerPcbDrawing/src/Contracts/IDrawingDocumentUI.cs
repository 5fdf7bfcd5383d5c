using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using Rect = System.Windows.Rect;
using Point = System.Windows.Point;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using DXP;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
/// <summary>
/// Represents the user interface for a document.
/// </summary>
public interface IDrawingDocumentUI : IDisposable
{
	/// <summary>
	/// Gets the document actions UI service.
	/// </summary>
	IDrawingDocumentActions Actions { get; }

	/// <summary>
	/// Gets the table actions UI service.
	/// </summary>
	IDrawingDocumentTableActions TableActions { get; }

	/// <summary>
	/// Gets the document editing service.
	/// </summary>
	IDrawingDocumentEditing Editing { get; }

	/// <summary>
	/// Gets a reference to the DxpServerForm.
	/// </summary>
	ServerEditorForm DxpServerForm { get; }

	/// <summary>
	/// Gets or sets a reference to the DxpView/
	/// </summary>
	ServerDocumentEditorView DxpEditorView { get; set; }

	/// <summary>
	/// Gets or sets the document server.
	/// </summary>
	DrawingServerDocument DxpServerDocument { get; set; }

	/// <summary>
	/// Notification from Dxp.
	/// </summary>
	void DxpNotificationReceived(INotification notification);

	/// <summary>
	/// Event to send all DXP notifications.
	/// </summary>
	event EventHandler<DxpNotificationEventArgs> OnDxpNotificationReceived;

	/// <summary>
	/// Event to send the document changed notification.
	/// </summary>
	event EventHandler<DxpNotificationEventArgs> OnProjectChangedNotificationReceived;

	/// <summary>
	/// Event to send the project change notification (delete a file or insert a file)
	/// </summary>
	event EventHandler<DxpNotificationEventArgs> OnProjectAddOrRemoveFileNotificationReceived;

	/// <summary>
	/// Gets the page renderer for a document's page.
	/// </summary>
	/// <param name="page">Page for which to get the renderer.</param>
	/// <returns>Renderer for the given page.</returns>
	IDrawingPageRenderer GetPageRenderer(DrawingDocumentPage page);

	/// <summary>
	/// Gets or sets the document shown in this user interface.
	/// </summary>
	DrawingDocument Document { get; set; }


	/// <summary>
	/// Gets the renderer for the opened document.
	/// </summary>
	IDrawingDocumentRenderer DocumentControl { get; }

	/// <summary>
	/// Performs a hit test on the document for the point specified.
	/// </summary>
	/// <param name="windowPoint">Point to test in window coordinates.</param>
	/// <param name="options">Test options.</param>
	/// <returns>A result of the hit test containing detailed information.</returns>
	DrawingHitTestResult HitTest(Point windowPoint, DrawingHitTestOptions options = DrawingHitTestOptions.None);

	/// <summary>
	/// Gets or sets the mouse cursor shape for the document rendering surface.
	/// </summary>
	Cursor MouseCursor { get; set; }

	/// <summary>
	/// Re-renders all the board views in the currently open document.
	/// </summary>
	void RedrawAllBoardViews();

	/// <summary>
	/// Handles the document activated notification from UI.
	/// </summary>
	void OnDocumentActivated();

	/// <summary>
	/// Handles the property changed notification from UI.
	/// </summary>
	void OnDocumentPropertiesChanged();

	/// <summary>
	/// Sets the status bar text.
	/// </summary>
	/// <param name="index">Index of the status bar panel.</param>
	/// <param name="text">Display text.</param>
	void SetStatusBarText(int index, string text);

	/// <summary>
	/// Suspends document rendering in the view and consequently all layout processing and re-drawing.
	/// </summary>
	void SuspendDocumentRendering();

	/// <summary>
	/// Resumes document rendering in the view.
	/// </summary>
	void ResumeDocumentRendering();

	/// <summary>
	/// Gets a flag indicating if the document's rendering is suspended.
	/// </summary>
	bool IsDocumentRenderingSuspended { get; }

	/// <summary>
	/// Gets the handle of the control, caching the value before disposal.
	/// </summary>
	IntPtr CachedHandle { get; }

	/// <summary>
	/// Gets the DPI's of the graphics object, device independent.
	/// </summary>
	Vector DpiXY { get; }

	/// <summary>
	/// Removes the specified items from the page and the document.
	/// </summary>
	/// <param name="page">Page on which the remoevable items are located.</param>
	/// <param name="itemsToRemove">Items to remove.</param>
	void RemoveItemsFromPage(DrawingDocumentPage page, IEnumerable<DrawingDocumentItem> itemsToRemove);

	/// <summary>
	/// Gets all the document items that are snapped to the target item and snapped to items dependent from the target item.
	/// </summary>
	/// <param name="targetItemRenderer">Target item renderer.</param>
	/// <returns>Item renderers for items snapped to and dependent from the target item.</returns>
	IEnumerable<DrawingDocumentItem> GetAllItemsSnappedToOrDependentFromTarget(IDrawingItemRenderer targetItemRenderer);

	/// <summary>
	/// Gets all the document items that are snapped to the target item.
	/// </summary>
	/// <param name="targetItemRenderer">Target item renderer.</param>
	/// <returns>Item renderers for items snapped and dependent from the target item.</returns>
	IEnumerable<DrawingDocumentItem> GetAllItemsSnappedToTarget(IDrawingItemRenderer targetItemRenderer);

	/// <summary>
	/// Gets all the document items dependent from the target item.
	/// </summary>
	/// <param name="targetItemRenderer">Target item renderer.</param>
	/// <returns>Item renderers for items snapped and dependent from the target item.</returns>
	IEnumerable<DrawingDocumentItem> GetAllItemsDependentFromTarget(IDrawingItemRenderer targetItemRenderer);

	/// <summary>
	/// Gets all the document items that are snapped to the target item and snapped to items dependent from the target item and
	/// removes them from the page.
	/// </summary>
	/// <param name="targetItemRenderer">Target item renderer.</param>
	/// <returns>Item renderers for items snapped and dependent from the target item.</returns>
	IEnumerable<DrawingDocumentItem> RemoveAllItemsSnappedToOrDependentFromTarget(IDrawingItemRenderer targetItemRenderer);

	/// <summary>
	/// Gets all the document items that are snapped to the target item and removes them from the page.
	/// </summary>
	/// <param name="targetItemRenderer">Target item renderer.</param>
	/// <returns>Item renderers for items snapped and dependent from the target item.</returns>
	IEnumerable<DrawingDocumentItem> RemoveAllItemsSnappedToTarget(IDrawingItemRenderer targetItemRenderer);

	/// <summary>
	/// Gets all the document items dependent from the target item and removes them from the page.
	/// </summary>
	/// <param name="targetItemRenderer">Target item renderer.</param>
	/// <returns>Item renderers for items snapped and dependent from the target item.</returns>
	IEnumerable<DrawingDocumentItem> RemoveAllItemsDependentFromTarget(IDrawingItemRenderer targetItemRenderer);

	/// <summary>
	/// Enumerates all the page groups that contain items snapped to the target item.
	/// </summary>
	/// <typeparam name="T">Item type to enumerate.</typeparam>
	/// <param name="items">Items to enumerate.</param>
	/// <returns>Group IDs.</returns>
	IEnumerable<int> GetAffectedPageGroups<T>(IEnumerable<T> items) where T : DrawingDocumentItem, IItemPage;

	/// <summary>
	/// Enumerates all the items of the specified type in the given group.
	/// </summary>
	/// <typeparam name="T">Item type to enumerate.</typeparam>
	/// <param name="pageGroupId">Group id.</param>
	/// <returns>Items.</returns>
	IEnumerable<T> GetAllItemsInPageGroup<T>(int pageGroupId) where T : DrawingDocumentItem, IItemPage;

	/// <summary>
	/// Selects the item and show it (zoom to) on its page - scroll to current page.
	/// </summary>
	/// <param name="page">Page to which the item belongs.</param>
	/// <param name="item">Item to show.</param>
	void SelectAndShowItem(DrawingDocumentPage page, DrawingDocumentItem item);

	/// <summary>
	/// Services a request for scrolling to the current page.
	/// </summary>
	void ScrollToCurrentPage();

	/// <summary>
	/// Handles the start of changed display settings.
	/// </summary>
	void HandleDisplaySettingsChanging();

	/// <summary>
	/// Handles the end of changed display settings.
	/// </summary>
	void HandleDisplaySettingsChanged();

	/// <summary>
	/// Gets the visible content rect in the document control in drawing coordinates.
	/// </summary>
	/// <returns>Visible content rect.</returns>
	Rect GetVisibleContentRect();

	/// <summary>
	/// Gets the visible page content rect in the document control in page coordinates.
	/// </summary>
	/// <param name="rect">Visible page content rect.</param>
	/// <returns>True if the visible region crosses it's drawn page.</returns>
	bool GetVisiblePageContentRect(out Rect rect);

	/// <summary>
	/// Zooms to rectangle.
	/// </summary>
	/// <param name="rect">Rectangle region.</param>
	void Zoom(Rect rect);

	/// <summary>
	/// Gets the current mouse cursor position.
	/// </summary>
	Point CurrentMouseCursorPositionWindowPoint { get; }

	/// <summary>
	/// Set the focus of the control. This should be implemented using the wnd_handle.
	/// </summary>
	void SetFormFocus();

	/// <summary>
	/// Gets the drawing renderer.
	/// </summary>
	IDrawingDocumentRenderer GetDocumentRenderer();
	/// <summary>
	/// Brings an item into the document view.
	/// </summary>
	/// <param name="item">Item to bring into view</param>
	void BringToView(DrawingDocumentItem item);
	/// <summary>
	/// Multiplies a vector with the dpi values
	/// </summary>
	/// <param name="vector">Vector to convert</param>
	/// <returns>Converted vector</returns>
	Vector ToDpi(Vector vector);
	/// <summary>
	/// Divides a vector with the dpi values
	/// </summary>
	/// <param name="vector">Vector to convert</param>
	/// <returns>Converted vector</returns>
	Vector ToUndpi(Vector vector);
	/// <summary>
	/// Logs an item's timestamp
	/// </summary>
	/// <param name="item">Item for which the event occured</param>
	/// <param name="message">Message describing event</param>
	/// <param name="milliseconds">Event timestamp</param>
	void LogPerformance(DrawingDocumentItem item, string message, long milliseconds);
}
}
