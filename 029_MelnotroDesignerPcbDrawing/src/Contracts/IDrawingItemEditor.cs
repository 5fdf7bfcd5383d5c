using System;
using System.Windows;
using System.Windows.Input;
using DXPKeys = System.Windows.Forms.Keys;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides means of editing (mouse/keyboard operations) for a document item.
/// </summary>
public interface IDrawingItemEditor
{
	/// <summary>
	/// Checks if the editor can begin editing of items with the provided parameters.
	/// </summary>
	/// <param name="data">Editing parameters.</param>
	bool CanEdit(DrawingItemEditingData data);

	/// <summary>
	/// Prepares the editor for item editing.
	/// </summary>
	/// <remarks>This does not imply that the editing can begin immediately after.</remarks>
	/// <param name="data">Initialization data.</param>
	void OnBeginEdit(DrawingItemEditingData data);

	/// <summary>
	/// Ends editing of items.
	/// </summary>
	/// <param name="cancel">Specifies whether to cancel the editing without applying any changes.</param>
	void OnEndEdit(bool cancel);

	/// <summary>
	/// Performs the necessary actions when a left mouse button was pressed in a window.
	/// </summary>
	/// <param name="cursorLocationInWindow">Cursor current location.</param>
	bool OnLeftMouseButtonDown(Point cursorLocationInWindow);

	/// <summary>
	/// Performs the necessary actions when a right mouse button was pressed in a window.
	/// </summary>
	/// <param name="cursorLocationInWindow">Cursor current location.</param>
	bool OnRightMouseButtonDown(Point cursorLocationInWindow);

	/// <summary>
	/// Performs the necessary actions when a left mouse button was released in a window.
	/// </summary>
	/// <param name="cursorLocationInWindow">Cursor current location.</param>
	bool OnLeftMouseButtonUp(Point cursorLocationInWindow);

	/// <summary>
	/// Performs the necessary actions when the mouse is moved in a window.
	/// </summary>
	/// <param name="cursorLocationInWindow">Cursor current location.</param>
	bool OnMouseMove(Point cursorLocationInWindow);

	/// <summary>
	/// Performs the necessary actions when the mouse wheel is moved in a window.
	/// </summary>
	bool OnMouseWheel(int delta, Point cursorLocationInWindow);

	/// <summary>
	/// Performs the necessary actions when a key is pressed in a window.
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="modifiers">Modifier keys.</param>
	/// <param name="cursorLocationInWindow">Cursor current location.</param>
	bool OnKeyDown(Key key, DXPKeys modifiers, Point cursorLocationInWindow);

	/// <summary>
	/// Performs the necessary actions when a key is released in a window.
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="modifiers">Modifier keys.</param>
	/// <param name="cursorLocationInWindow">Cursor current location.</param>
	bool OnKeyUp(Key key, DXPKeys modifiers, Point cursorLocationInWindow);

	/// <summary>
	/// Notification that editing has stopped.
	/// </summary>
	event EventHandler<DrawingItemEditingEndedEventArgs> EditEnded;

	/// <summary>
	/// Gets the editing data for the item being edited.
	/// </summary>
	DrawingItemEditingData EditingData { get; }

	/// <summary>
	/// Gets a flag indicating if deactivating the document's window should stop editing.
	/// </summary>
	bool DocumentDeactivationStopsEditing { get; }

	/// <summary>
	/// Gets a flag indicating if pressing the Escape button should stop editing.
	/// </summary>
	bool EscapePressStopsEditing { get; }

	/// <summary>
	/// Gets a flag indicating if a right mouse button click should stop editing.
	/// </summary>
	bool RightMouseClickStopsEditing { get; }

	/// <summary>
	/// Gets a flag indicating if this editor requires mouse capture for understanding when clicks without
	/// moves happen.
	/// </summary>
	bool NeedsMouseCapture { get; }

	/// <summary>
	/// Gets if the editor is active.
	/// </summary>
	bool IsActive { get; }

	/// <summary>
	/// Notification that the document has been deactivated.
	/// </summary>
	void OnDocumentDeactivated();

	/// <summary>
	/// Gets a flag indicating if the editor needs to show the grid cursor.
	/// </summary>
	bool NeedGridCursor { get; }

	/// <summary>
	/// Gets a value indicating whether points of the item exist within the radius specified.
	/// </summary>
	/// <param name="hitTestResult">Hit test result marking the snapping search point.</param>
	/// <returns>True if there are points within the snap radius.</returns>
	bool HasSnapPointsAround(DrawingHitTestResult hitTestResult);

	/// <summary>
	/// Gets a flag indicating if when the right mouse button is clicked, the editor should apply changes and move to another editing session.
	/// </summary>
	/// <remarks>For example, this is true for continuous creation of lines.</remarks>
	bool ApplyChangesWhenRightMouseClick { get; }

	/// <summary>
	/// Gets a flag indicating whether the repeated creation should start after finishing.
	/// </summary>
	bool RepeatCreationAfterThisFinishes { get; }

	/// <summary>
	/// Gets a flag indicating if the editor has already started something.
	/// </summary>
	bool HasCreationStarted { get; }

	/// <summary>
	/// Checks if the editor can begin editing the specified data.
	/// </summary>
	/// <param name="data">Editing parameters.</param>
	bool CanStartEditing(DrawingItemEditingData data);

	/// <summary>
	/// Gets the type of item edited by this editor.
	/// </summary>
	DrawingDocumentItemType ItemType { get; }

	/// <summary>
	/// Gets or sets the drag synchronizer.
	/// </summary>
	GroupDragSynchronizer DragSynchronizer { get; set; }

	/// <summary>
	/// Tells the editor to move the primitive by the given shift.
	/// </summary>
	/// <param name="offset">Shift.</param>
	void MoveItemTo(Vector offset);

	/// <summary>
	/// Event triggered when the editor moves the underlying item.
	/// </summary>
	event ItemMovedEventHandler OnItemMovedTo;
}
