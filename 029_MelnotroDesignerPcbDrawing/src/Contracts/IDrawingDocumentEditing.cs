using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides services for modifying a document by user.
/// </summary>
public interface IDrawingDocumentEditing : IDisposable
{
	/// <summary>
	/// Gets the selection manager.
	/// </summary>
	ISelectionManager SelectionManager { get; }

	/// <summary>
	/// Gets the snap manager.
	/// </summary>
	ISnapManager SnapManager { get; }

	/// <summary>
	/// Gets the snap providers container.
	/// </summary>
	ISnapProviderContainer SnapProviderContainer { get; }

	/// <summary>
	/// Gets the snap position notificator.
	/// </summary>
	IPositionNotificator SnapPositionNotificator { get; }

	/// <summary>
	/// Starts an interactive creation process for a document item of a specific type using the parameters given (if any).
	/// </summary>
	/// <param name="itemType">Item type.</param>
	/// <param name="argParameters">Parameters to apply to the creation process.</param>
	void StartDrawingItemInteractiveCreation(DrawingDocumentItemType itemType, string argParameters = null);

	/// <summary>
	/// Gets or sets the currently selected items (copy).
	/// </summary>
	DrawingDocumentItem[] SelectedItems { get; set; }

	/// <summary>
	/// Selected items change notification event.
	/// </summary>
	event EventHandler SelectionChanged;

	/// <summary>
	/// Specifies which items are currently highlighted for each page of the document.
	/// </summary>
	Dictionary<DrawingDocumentPage, HighlightingPrimitiveData[]> HighlightedItems { get; set; }

	/// <summary>
	/// Highlighted items change notification event.
	/// </summary>
	event EventHandler HighlightedItemsChanged;

	/// <summary>
	/// Performs a hit test on the document for the point specified, for the control point operations.
	/// </summary>
	/// <param name="pointOnPage">Point to test.</param>
	/// <returns>A result of the hit test containing detailed information.</returns>
	ControlPointHitTestResult ControlPointHitTest(Point pointOnPage);

	/// <summary>
	/// Adds a snapping control for the specified item.
	/// </summary>
	/// <param name="item">Item for which to add the control.</param>
	void AddSnappingControlForItem(DrawingDocumentItem item);

	/// <summary>
	/// Removes a snapping control for the specified item.
	/// </summary>
	/// <param name="item">Item for which to remove the control.</param>
	void RemoveSnappingControlForItem(DrawingDocumentItem item);

	/// <summary>
	/// Adds a snapping control that will be notified when the users clicks somewhere in the provided page/render.
	/// </summary>
	/// <param name="page">Page on which to add the control.</param>
	/// <param name="checkPrimitiveFunction">Delegate to check if a primitive is snappable to the click point.</param>
	void AddSnappingControlForPoint(DrawingDocumentPage page, Func<DrawingDocumentItem, bool> checkPrimitiveFunction);

	/// <summary>
	/// Removes the snapping control for the provided page/render.
	/// </summary>
	/// <param name="page">Page on which to remove the control.</param>
	void RemoveSnappingControlForPoint(DrawingDocumentPage page);

	/// <summary>
	/// Enables/disables the possibility of snapping to points in the document.
	/// </summary>
	/// <param name="value">Value to set.</param>
	/// <param name="keepOptions">Specifies whether to keep the state of the snapping options.</param>
	void EnableSnappingControl(bool value, bool keepOptions);

	/// <summary>
	/// Determines if there is an active item editor.s
	/// </summary>
	bool IsItemEditorActive { get; }

	/// <summary>
	/// Determines if editing of multiple termination points is active.
	/// </summary>
	bool IsInMultiEdit { get; }

	/// <summary>
	/// Determines if editing of the given item is occurring.
	/// </summary>
	/// <param name="item">Item to check.</param>
	/// <returns>True if the item is being edited.</returns>
	bool IsItemEditing(DrawingDocumentItem item);

	/// <summary>
	/// Deactivates active item editors and ends all editing, and cancels multi-edit if active.
	/// <param name="forceCancel">Forces all the editors to be canceled.</param>
	/// </summary>
	void DeactivateEditors(bool forceCancel);

	/// <summary>
	/// Starts a selection mode.
	/// </summary>
	/// <param name="mode">Selection mode.</param>
	/// <param name="drawMode">Selection drawing mode.</param>
	void StartSelectionMode(SelectionMode mode, SelectionDrawMode drawMode);

	/// <summary>
	/// Tries to begin dragging the selection frame if in a selection mode, else does nothing.
	/// </summary>
	/// <param name="hitTestResult">Hit test result.</param>
	/// <param name="windowPoint">Point in window coordinates.</param>
	/// <returns>True if successfully initiated the drag selection.</returns>
	bool TryBeginDragSelection(DrawingHitTestResult hitTestResult, Point windowPoint);

	/// <summary>
	/// Begins dragging of the provided items.
	/// </summary>
	/// <param name="items">Items to move by dragging.</param>
	/// <param name="page">Drawing document page where the items are located.</param>
	/// <param name="editingMode">Item editing mode.</param>
	/// <param name="parameters">Parameters describing the current event.</param>
	/// <returns>True if any of the items could be dragged successfully.</returns>
	bool TryBeginDragItems(IEnumerable<DrawingDocumentItem> items, DrawingDocumentPage page,
		DrawingItemEditingMode editingMode, string parameters);

	/// <summary>
	/// Tries to begin multi-editing mode for the provided item data objects.
	/// </summary>
	/// <param name="editingData">Items over which to edit.</param>
	/// <returns>True if at least one of the editors was activated.</returns>
	bool TryBeginMultiEdit(DrawingItemEditingData[] editingData);

	/// <summary>
	/// Tries to begin editing of the item described by the parameter.
	/// </summary>
	/// <param name="data">Item edit data.</param>
	/// <returns>True if an item is activated for editing, false otherwise.</returns>
	bool TryBeginEdit(DrawingItemEditingData data);

	/// <summary>
	/// Asks the snap manager to select the mouse point by the user
	/// </summary>
	/// <param name="callback">Callback on mouse point selected</param>
	/// <param name="hint">Hint displayed near mouse cursor</param>
	void SelectMousePoint(Action<ISnapManagerPositionResult, bool> callback, string hint = "Select a reference point");

	/// <summary>
	/// Gets the editor manager.
	/// </summary>
	EditorManager EditorManager { get; }

	/// <summary>
	/// Starts an interactive freehand drawing for the given comment thread.
	/// </summary>
	/// <param name="threadId">Id of the thread.</param>
	void StartCommentFreehandDrawing(string threadId);

	/// <summary>
	/// Updates the drawing of all the comment threads in the document.
	/// </summary>
	void UpdateCommentsThreads();

	/// <summary>
	/// Clears the comment threads drawing.
	/// </summary>
	void ClearCommentThreads();

	/// <summary>
	/// Sets the active comment thread.
	/// </summary>
	/// <param name="threadId">Id of the thread.</param>
	/// <param name="showPopup">Show popup.</param>
	void SetActiveCommentThread(string threadId, bool showPopup);

	/// <summary>
	/// Sets the active comment thread and shows the popup at the given coordinates.
	/// </summary>
	/// <param name="threadId">Id of the thread.</param>
	/// <param name="popupX">Popup position X.</param>
	/// <param name="popupY">Popup position Y.</param>
	void SetActiveCommentThreadAt(string threadId, int popupX, int popupY);
}
