/*
 * Drives interactive editing of a drawing document: it listens to mouse and keyboard input on the
 * drawing control and the UI, hit-tests the pointer, and turns clicks into selection changes,
 * selection frames, point picking or item editors obtained from an editor factory. Running editors
 * are kept in a list and receive forwarded input until they raise EditEnded, after which they are
 * unregistered and, for creation, may be restarted. Selection lives in a selection manager whose
 * change events add or remove on-screen selection controls, start editing of a single newly
 * selected item and refresh the properties and bookmarks panels. Edits started through
 * TryBeginMultiEdit share a nested command transaction, one level of which is left when the last
 * editor ends. A second group of methods mirrors server comment threads into comment items on the
 * document pages and opens their popups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Keys = System.Windows.Forms.Keys;
using MessageBox = System.Windows.Forms.MessageBox;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using DevExpress.Data.Extensions;
using EDP;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts.Model;
using Melnotro.Designer.PcbDrawing.Contracts.Services.SnapProvider;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;

namespace Melnotro.Designer.PcbDrawing
{
   /// <summary>
   /// Controls interactive editing of the drawing.
   /// </summary>
   internal class DrawingDocumentEditing : IDrawingDocumentEditing, IDisposable
   {
      private Dictionary<DrawingDocumentPage, HighlightingPrimitiveData[]> highlightedItems;
      private DrawingDocumentControl drawingControl;
      /// <summary>
      /// Page renderer that was under the pointer on the last handled mouse move; its grid cursor
      /// is hidden when the pointer moves to another page, and EnableSnappingControl uses its page,
      /// so it stays null until the pointer has crossed a page.
      /// </summary>
      private IDrawingPageRenderer lastRenderer;
      /// <summary>
      /// Hit test saved when the item-choice menu opens, together with pointItemSelection;
      /// MenuItemOnClick reads both to select the chosen entry and then drops the hit test.
      /// </summary>
      private DrawingHitTestResult hitTestResultItemSelection;
      private ISelectionManager selectionManager;
      private ISnapManager snapManager;
      private DrawingDocumentUI ui;
      /// <summary>
      /// Set when a right click ends an editor with cancellation; ActiveItemEditor_EditEnded then
      /// skips repeating item creation and clears the flag.
      /// </summary>
      private bool dontStartNextItemCreation;
      /// <summary>
      /// While the middle button is held, mouse moves are not forwarded to editors.
      /// </summary>
      private bool middleMouseDown;
      /// <summary>
      /// True once the pointer has moved away from the right-button press position; a right release
      /// after moving does not end editors that stop on right click, and such editors get no moves
      /// meanwhile.
      /// </summary>
      private bool mouseWasMovedAfterRightMouseDown;
      private Point pointItemSelection;
      /// <summary>
      /// Set when the last capturing editor ends while a button is still pressed; the capture is
      /// then released on the next mouse up instead of immediately.
      /// </summary>
      private bool releaseCaptureOnNextMouseUp;
      private bool rightMouseDown;
      /// <summary>
      /// Point picking state started by SelectMousePoint: while the flag is set, mouse down, move
      /// and up are consumed by the picking logic, the page field tracks where the snapping control
      /// and grid cursor are shown, and the callback receives the result.
      /// </summary>
      private bool selectingMousePoint;
      private DrawingDocumentPage selectingMousePointPage;
      private Action<ISnapManagerPositionResult, bool> selectingPointCallback;
      private Point rightMouseDownCursorPosition;
      /// <summary>
      /// Render item and window point of the most recent SelectItem call made from a hit test;
      /// TryStartSelectedDrawingItemInteractiveEditing and StartCommentFreehandDrawing pass them
      /// on, so they may come from an earlier click when the selection was changed by other means.
      /// </summary>
      private IRenderItem selectedRenderItem;
      /// <summary>
      /// Selection frame currently placed on a page, if any, along with the mode set by
      /// StartSelectionMode; selectionMode stays Auto outside a special selection mode, and
      /// TryBeginEdit refuses to start editors otherwise.
      /// </summary>
      private SelectionFrameToolControl selectionTool;
      private SelectionMode selectionMode;
      private SelectionDrawMode selectionDrawMode;
      private Point selectedWindowPoint;
      /// <summary>
      /// Drawing item under the pointer at mouse down, compared at mouse up so a comment popup only
      /// opens when press and release hit the same comment thread.
      /// </summary>
      private DrawingDocumentItem mouseDocumentItem;

	   /// <summary>
	   /// The imported services are filled by SatisfyImportsOnce in the constructor and stay null
	   /// before that, so nothing that uses them may run earlier.
	   /// </summary>
	   [Import]
	   private ICommandsService commandsService = null;

	   [Import]
	   private IDrawingItemEditorFactory drawingItemEditorFactory = null;

	   [Import]
	   private IGridSnappingSevice gridSnapping = null;

	   [Import]
	   private ISnapHighlightingService snapHighlightingService = null;
      
	   [Import]
	   private IPrimitiveAlignmentService primitiveAlignmentService = null;

      [Import]
      private IPropertiesEditingService propertiesEditingService = null;

      [Import]
      private IBookmarkService bookmarksService = null;

      [Import]
      private IUiService uiService = null;

      [Import]
      private IDrawingCommentsService commentsService;

      [Import]
      private IBoardDiscoveryService boardDiscoveryService;

      [Import]
      private IHostingInteractionService hostingInteractionService;

      /// <summary>
      /// Pending delayed drag of the selection, created by DragSelectionSchedule; every mouse down
      /// and up discards it, so the drag only starts if TryExecute reports success during a move
      /// with the left button pressed.
      /// </summary>
      private DragScheduler dragSelectionScheduler;

      /// <summary>
      /// Editors that are currently running; loops over it use ToArray because ending an editor
      /// raises EditEnded, which removes it from this list while the loop runs.
      /// </summary>
      private readonly List<IDrawingItemEditor> itemEditors = new List<IDrawingItemEditor>();
      /// <summary>
      /// Render items of the selected element items, kept so their visibility changes can be
      /// watched and a hidden render item drops its element item from the selection.
      /// </summary>
      private readonly Dictionary<IElementItem, IRenderItem> selectedRenderItems = new Dictionary<IElementItem, IRenderItem>();
      /// <summary>
      /// Ticks every 50 ms while at least one editor is registered, to stop editors when the
      /// drawing loses focus.
      /// </summary>
      private readonly DispatcherTimer activeWindowCheckTimer = new DispatcherTimer();
      /// <summary>
      /// Shared menu for choosing among overlapping items; its entries are rebuilt each time it
      /// opens.
      /// </summary>
      private readonly Melnotro.Controls.Wpf.ContextMenu menuItemSelection = new Melnotro.Controls.Wpf.ContextMenu();

      /// <summary>
      /// Gets the object that manages interaction between editors and lower level mouse input.
      /// </summary>
      public EditorManager EditorManager { get; } = new EditorManager();

	   public IPositionNotificator SnapPositionNotificator { get; }  = new PositionNotificator();

      private DrawingDocumentControl DrawingControl
      {
         get { return drawingControl; }
         set
         {
            // Returning on an unchanged control keeps the handlers from being attached twice.
            if (Implementation.Extensions.Helper.Equals<DrawingDocumentControl>(drawingControl, value))
               return;

            if (drawingControl != null)
            {
               drawingControl.PreviewMouseDown -= DrawingControl_PreviewMouseDown;
               drawingControl.PreviewMouseUp -= DrawingControl_PreviewMouseUp;
               drawingControl.PreviewMouseMove -= DrawingControl_PreviewMouseMove;
               drawingControl.MouseWheel -= DrawingControl_MouseWheel;
            }

            drawingControl = value;

            if (drawingControl != null)
            {
               drawingControl.PreviewMouseDown += DrawingControl_PreviewMouseDown;
               drawingControl.PreviewMouseUp += DrawingControl_PreviewMouseUp;
               drawingControl.PreviewMouseMove += DrawingControl_PreviewMouseMove;
               drawingControl.MouseWheel += DrawingControl_MouseWheel;
            }
         }
      }

      public ISelectionManager SelectionManager
      {
         get { return selectionManager; }
         set
         {
            if (selectionManager == value)
               return;

            // Clear runs while the handlers are still attached, so any change it raises still
            // removes the selection controls of the outgoing manager's items.
            if (selectionManager != null)
            {
               selectionManager.Clear();
               selectionManager.OnItemsChanged -= SelectionManagerOnSelectionChanged;
               selectionManager.ElementItemsSelector.OnItemsChanged -= ElementItemsSelector_OnItemsChanged;
            }

            selectionManager = value;

            if (selectionManager != null)
            {
               selectionManager.OnItemsChanged += SelectionManagerOnSelectionChanged;
               selectionManager.ElementItemsSelector.OnItemsChanged += ElementItemsSelector_OnItemsChanged;
            }
         }
      }

      public DrawingDocumentItem[] SelectedItems
      {
         get
         {
            // No selection gives null rather than an empty array, so callers test for null; each
            // read builds a new array.
            if (!SelectionManager.Any())
               return null;

            return SelectionManager.ToArray();
         }
         set
         {
            // Null clears the selection; an array replaces it via SetRange.
            if (value != null)
               SelectionManager.SetRange(value);
            else
               SelectionManager.Clear();
         }
      }

      public Dictionary<DrawingDocumentPage, HighlightingPrimitiveData[]> HighlightedItems
      {
         get { return highlightedItems; }
         set
         {
            highlightedItems = value;
            // Raised on every assignment, even when the same dictionary is assigned again.
            HighlightedItemsChanged?.Invoke(this, EventArgs.Empty);
         }
      }

      public event EventHandler HighlightedItemsChanged;

      public bool IsItemEditorActive
      {
         get
         {
            // Editors that only serve the current selection (SelectedItemsEditing) or that have no
            // editing data do not count as active, so a plain selection still reports false.
            return itemEditors.Any(x => x.EditingData != null && x.EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing);
         }
      }

      public bool IsInMultiEdit { get; private set; }

      public bool IsItemEditing(DrawingDocumentItem item)
      {
         return itemEditors.Any(x => x.EditingData.Item == item);
      }

      public ISnapManager SnapManager
      {
         get
         {
            // Created on first read from the UI, grid snapping and alignment services, so it must
            // not be read before the constructor has stored ui and satisfied the imports.
            if (snapManager == null)
               SnapManager = SnapManagerExtension.CreateDefaultSnapManager(ui, gridSnapping, primitiveAlignmentService);

            return snapManager;
         }
         private set
         {
            if (snapManager == value)
               return;

            snapManager = value;
         }
      }

      public ISnapProviderContainer SnapProviderContainer
      {
         // Null when the snap manager does not implement ISnapProviderContainer.
         get { return SnapManager as ISnapProviderContainer; }
      }

      /// <summary>
      /// This value is true when mouse is interactively snapped to a value.
      /// </summary>
      private bool suppressMouseMoveEventHandling;

      /// <summary>
      /// Creates a new instance of <see cref="DrawingDocumentEditing"/>.
      /// </summary>
      /// <param name="ui">UI corresponding to this editing implementation.</param>
      public DrawingDocumentEditing(DrawingDocumentUI ui, IComponentCompositionService componentCompositionService)
      {
	      // Imports are satisfied first, for this object and its EditorManager, because the
	      // following steps and all input handlers use the imported services. The selection
	      // manager is attached before ui is stored, which its setter does not need; the timer is
	      // only configured here and starts with the first editor.
	      componentCompositionService.SatisfyImportsOnce(this);
	      componentCompositionService.SatisfyImportsOnce(EditorManager);
         SelectionManager = new SelectionManager();
         this.ui = ui;
         DrawingControl = ui.DrawingControl;
         ui.KeyDown += UI_KeyDown;
         ui.KeyUp += UI_KeyUp;

         activeWindowCheckTimer.Interval = TimeSpan.FromMilliseconds(50);
         activeWindowCheckTimer.Tick += ActiveWindowCheckTimer_Tick;
      }

      /// <inheritdoc/>
      public ControlPointHitTestResult ControlPointHitTest(Point pointOnPage)
      {
         if (SelectedItems == null)
            return null;

         Point p = pointOnPage;

         // Selected items are checked in order, and for each the board view overlays come before
         // the renderer's own control points; the first point closer than 5 units wins. The index
         // restarts at zero for every overlay and for the renderer, so it is relative to the
         // returned owner. For example a control point at (10,10) and a click at (13,13) differ by
         // (3,3), a squared length of 18, which is below 25 and so is a hit.
         foreach (var item in SelectedItems)
         {
            IDrawingItemRenderer renderer = DrawingControl.GetPageControl(item.Page).GetItemRenderer(item);

            int controlPointIndex = 0;

            foreach (var boardViewOverlay in renderer.OwnedBoardViewOverlays)
            {
               controlPointIndex = 0;
               foreach (ControlPointData cp in boardViewOverlay.ControlPoints)
               {
                  if ((cp.Location.ToVector() - p.ToVector()).LengthSquared < 5 * 5)
                  {
                     return new ControlPointHitTestResult()
                     {
                        BoardViewOverlay = boardViewOverlay,
                        ControlPointIndex = controlPointIndex

                     };
                  }
                  controlPointIndex++;
               }
            }

            controlPointIndex = 0;
            foreach (ControlPointData cp in renderer.ControlPoints)
            {
               if ((cp.Location.ToVector() - p.ToVector()).LengthSquared < 5 * 5)
               {
                  return new ControlPointHitTestResult()
                  {
                     DrawingItemRenderer = renderer,
                     ControlPointIndex = controlPointIndex

                  };
               }
               controlPointIndex++;
            }
         }
         return null;
      }

      /// <inheritdoc/>
      public event EventHandler SelectionChanged;

      /// <inheritdoc/>
      public void StartDrawingItemInteractiveCreation(DrawingDocumentItemType itemType, string argParameters = null)
      {
         // Creation data carries no item or renderer; the editor factory chooses an editor from
         // the item type, and the parameters are kept so a repeated creation gets the same ones.
         DrawingItemEditingData drawingItemEditingData = new DrawingItemEditingData()
         {
            UI = ui,
            ItemType = itemType,
            EditingMode = DrawingItemEditingMode.Creation,
            Parameters = argParameters
         };

         TryBeginEdit(drawingItemEditingData);
      }

      /// <inheritdoc/>
      public void AddSnappingControlForItem(DrawingDocumentItem item)
      {
         DrawingControl.AddSnappingControlForItem(item);
      }

      /// <inheritdoc/>
      public void RemoveSnappingControlForItem(DrawingDocumentItem item)
      {
         DrawingControl.RemoveSnappingControlForItem(item);
      }

      /// <inheritdoc/>
      public void AddSnappingControlForPoint(DrawingDocumentPage page, Func<DrawingDocumentItem, bool> checkPrimitiveFunction)
      {
         DrawingControl.AddSnappingControlForPoint(page, checkPrimitiveFunction);
      }

      /// <inheritdoc/>
      public void RemoveSnappingControlForPoint(DrawingDocumentPage page)
      {
         DrawingControl.RemoveSnappingControlForPoint(page);
      }

      public string GetHelpSubName()
      {
         // With nothing selected the help sub-name is an empty string; otherwise the first
         // selected item's type picks it.
         var item = SelectedItems?.FirstOrDefault();
         return item == null ? string.Empty : AdesHelpIdHelper.GetSubItemKeyByItemType(item.ItemType);
      }

      #region IDrawingDocumentEditing members

      /// <inheritdoc/>
      public void OnDocumentActivated()
      {
         // Activation refreshes the properties panel without forcing and redisplays this
         // document's bookmarks, while a properties change forces the panel to update.
         UpdateSelectedItemsPropertiesDisplay(false);
         UpdateBookmarksDisplay();
      }

      public void OnDocumentPropertiesChanged()
      {
         UpdateSelectedItemsPropertiesDisplay(true);
      }
      #endregion

      #region Private methods

      /// <inheritdoc/>
      public bool TryStartSelectedDrawingItemInteractiveEditing(DrawingDocumentItem item)
      {
         // The data reuses the window point and render item recorded by the last click-based
         // SelectItem, and the renderer comes from the item's own page.
         DrawingItemEditingData drawingItemEditingData = new DrawingItemEditingData()
         {
            UI = ui,
            EditingMode = DrawingItemEditingMode.SelectedItemsEditing,
            Item = item,
            ItemType = item.ItemType,
            Renderer = ui.GetPageRenderer(item.Page).GetItemRenderer(item),
            DraggingStartPointOnWindow = selectedWindowPoint,
            RenderItem = selectedRenderItem
         };

         return TryBeginEdit(drawingItemEditingData);
      }
      private void ActiveItemEditor_EditEnded(object sender, DrawingItemEditingEndedEventArgs e)
      {
         IDrawingItemEditor editor = (IDrawingItemEditor)sender;

         // The editor is unregistered first so IsItemEditorActive reflects only the editors still
         // running. When none are left, multi-edit ends and one transaction level is exited,
         // committed or cancelled according to how this last editor ended.
         RemoveItemEditor(editor);

         if (!IsItemEditorActive)
         {
            IsInMultiEdit = false;
            if (multiCommandTransactionEntryCounter > 0)
               ExitMultiCommandTransaction(e.Cancelled);
         }

         // A finished creation restarts with the same type and parameters when the editor asks for
         // repetition and had actually begun creating, unless a cancelling right click set
         // dontStartNextItemCreation; that flag is reset only when no restart happens.
         if (editor.EditingData.EditingMode == DrawingItemEditingMode.Creation && editor.RepeatCreationAfterThisFinishes && editor.HasCreationStarted && !dontStartNextItemCreation)
         {
            StartDrawingItemInteractiveCreation(editor.EditingData.ItemType, editor.EditingData.Parameters);
         }
         else
         {
            dontStartNextItemCreation = false;

            // A selection editor that asks for repetition is restarted on the first selected item,
            // provided its own item is still selected.
            if (editor.RepeatCreationAfterThisFinishes && editor.EditingData.EditingMode == DrawingItemEditingMode.SelectedItemsEditing && editor.EditingData.Renderer != null)
            {
               if (editor.EditingData.Renderer?.DrawingItem != null && SelectionManager.Contains(editor.EditingData.Renderer.DrawingItem))
               {
                  TryStartSelectedDrawingItemInteractiveEditing(SelectedItems.First());
               }
            }

         }
      }

      /// <summary>
      /// When the UI looses focus, it stops editing processes.
      /// There is no way to know when the containing window loses focus, so this is necessary.
      /// </summary>
      private void ActiveWindowCheckTimer_Tick(object sender, EventArgs e)
      {
         // Editors are deactivated when the UI window is not a child of the active window, or when
         // the client's current view is not this UI's editor view.
         if (!NativeMethods.IsChild(NativeMethods.GetActiveWindow(), ui.Handle) || 
            (DXP.GlobalVars.Client.Internal_GetCurrentView() != ui.DxpEditorView)) // added check for not focused window of embedded editor
         {
            DeactivateEditors(false);
         }
      }

      /// <inheritdoc/>
      public void DeactivateEditors(bool forceCancel)
      {
         // Editors flagged to stop on deactivation, or all of them when forceCancel is true, end
         // with cancel; the rest are only told the document was deactivated. A snapshot is
         // iterated because ending removes editors from the list.
         foreach (var editor in itemEditors.ToArray())
         {
            if (editor.DocumentDeactivationStopsEditing | forceCancel)
            {
               EditorEndEdit(editor, true);
            }
            else
            {
               editor.OnDocumentDeactivated();
            }
         }
      }

      /// <summary>
      /// If we are not in a special selection mode, select the item(s) under the mouse.
      /// </summary>
      /// <param name="hitTestResult">HitTest on mouse.</param>
      /// <param name="windowPoint">PointerLocation in window.</param>
      private bool ChangeSelectionOnClick(DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // The return value tells the caller whether it may go on and start or finish a selection
         // frame: true outside Auto mode so the frame tool receives the click, false once a drag
         // has begun.
         if (selectionMode != SelectionMode.Auto)
            return true;

         var selectedItemsBeforeClick = SelectedItems;

         // Order matters: a control point of a single selected item wins; with several items
         // selected a click on one of them schedules a drag of all and a click elsewhere goes
         // through SelectItem; otherwise overlapping items may open the choice menu before the
         // normal edit or select step.
         if (TryBeginDragControlPoint(hitTestResult, windowPoint))
            return false; //start dragging a control point
         else if (selectedItemsBeforeClick != null && selectedItemsBeforeClick.Length > 1)
         {
            if (TryBeginDragItem(hitTestResult, windowPoint))
               return false; //start selected items dragging
            else
            {
               //let selected the items out of click bounds
               SelectItem(hitTestResult, windowPoint);
               return true;
            }
         }
         else if (!TryChooseSelection(hitTestResult, windowPoint, out var keepSelection))
            TryEditOrSelectItem(hitTestResult, windowPoint, keepSelection);

         return true;
      }

      private void DrawingControl_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
      {
         // Every editor receives the wheel, and the event counts as handled if any editor handled
         // it.
         foreach (var itemEditor in itemEditors.ToArray())
         {
            e.Handled |= itemEditor.OnMouseWheel(e.Delta, e.GetPosition(DrawingControl));
         }
      }

      private bool TryShowComment(DrawingHitTestResult hitTestResult, DrawingDocumentItem mouseDownItem)
      {
         // Only a click released on the same comment thread it was pressed on opens the popup. The
         // thread location goes from page to canvas to screen coordinates, then through ToUndpi,
         // and is rounded to whole pixels; without a project or a comment id nothing is shown and
         // false is returned.
         if (hitTestResult?.DrawingItem is CommentsThreadItem thread &&
             hitTestResult?.DrawingItem == mouseDownItem)
         {
            var pageLocation = hitTestResult.PageRenderer.PointOnPageToCanvas(thread.Location);
            var globalLocation = ui.ToUndpi(hitTestResult.PageRenderer.CanvasPointToScreenPoint(pageLocation).ToVector());
            var project = boardDiscoveryService.GetProjectByServerDocument(ui.DxpServerDocument);
            if (project == null || string.IsNullOrEmpty(thread.CommentId))
               return false;

            CloseActiveComments();
            thread.Active = true;
            commentsService.ShowCommentPopup(project.DM_ManagedProjectGUID(), thread.CommentId, (int)Math.Round(globalLocation.X), (int)Math.Round(globalLocation.Y));
            return true;
         }

         return false;
      }

      private void CloseActiveComments(CommentsThreadItem exceptItem = null)
      {
         // Nothing is closed while the comments service is not initialized.
         if (!commentsService.Initialized)
            return;

         commentsService.CloseActivePopup();

         // Every comment thread on every page is deactivated except exceptItem and threads being
         // drawn freehand.
         foreach (CommentsThreadItem thread in ui.Document.Pages.SelectMany(x => x.Items)
                     .Where(y => y.ItemType == DrawingDocumentItemType.CommentsThread)
                     .OfType<CommentsThreadItem>())
         {
            //If IsBeingFreehandDrawing is true, the comment is going to be deleted anyway...
            if (thread.IsBeingFreehandDrawing) 
               continue;
            if (thread != exceptItem)
               thread.Active = false;
         }
      }

      private void DrawingControl_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
      {
         // The first hit test, without overlays, serves comment handling and remembers the pressed
         // item; any pending delayed drag is discarded on each press.
         Point windowPoint = e.GetPosition(DrawingControl);
         DrawingHitTestResult hitTestResult = ui.HitTest(windowPoint, DrawingHitTestOptions.None);

         CloseActiveComments(hitTestResult.DrawingItem as CommentsThreadItem);

         mouseDocumentItem = hitTestResult.DrawingItem;

         DragSelectionStopScheduler();

         if (e.ChangedButton == MouseButton.Right)
         {
            rightMouseDown = true;
            // The press position is stored so later moves can tell whether the pointer left it.
            rightMouseDownCursorPosition = e.GetPosition(DrawingControl);
            mouseWasMovedAfterRightMouseDown = false;
         }

         middleMouseDown = e.ChangedButton == MouseButton.Middle;

         // During point picking the press is swallowed; the pick itself happens on mouse up.
         if (selectingMousePoint)
         {
            e.Handled = true; //prevent from further processing
            return;
         }

         // A double click opens the comments panel for a comment thread and otherwise the
         // properties panel with focus, after which handling continues.
         if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
         {
            if (hitTestResult.DrawingItem is {ItemType: DrawingDocumentItemType.CommentsThread})
            {
               uiService.DisplayCommentsPanel();
            }
            else
            {
               uiService.DisplayPropertiesPanel();
               propertiesEditingService.SetFocus();
            }
         }

         // With editors running, a left press that hits no render item clears the element
         // selection before the editors see the press. Unless an editor handled it, only a left
         // press continues to the selection logic below, so right-click selection only happens
         // when no editor is running.
         if (itemEditors.Count > 0) // world interaction
         {
            if (e.ChangedButton == MouseButton.Left)
            {
               if (ui.HitTest(e.GetPosition(DrawingControl), DrawingHitTestOptions.None).RenderItemHitTestResult == null)
               {
                  SelectionManager.ElementItemsSelector.Clear();
               }
               foreach (var itemEditor in itemEditors.ToArray())
               {
                  e.Handled |= itemEditor.OnLeftMouseButtonDown(e.GetPosition(DrawingControl));
               }
            }
            else if (e.ChangedButton == MouseButton.Right)
            {
               foreach (var itemEditor in itemEditors.ToArray())
               {
                  e.Handled |= itemEditor.OnRightMouseButtonDown(e.GetPosition(DrawingControl));
               }
            }

            if (e.Handled || e.ChangedButton != MouseButton.Left)
               return;
         }

         // A single left click hit-tests again including board view overlays; when
         // ChangeSelectionOnClick leaves the click free and it hit empty space, a selection frame
         // starts or the existing one finishes.
         if (e.ChangedButton == MouseButton.Left && e.ClickCount == 1)
         {
            //let's figure out what object is currently under the cursor and select it.
            DrawingHitTestResult hitTestResult2 = ui.HitTest(windowPoint, DrawingHitTestOptions.IncludeBoardViewOverlays);

            if (ChangeSelectionOnClick(hitTestResult2, windowPoint))
            {
               if (hitTestResult2.DrawingItem == null)
               {
                  StartSelectionTool(selectionMode, selectionDrawMode, hitTestResult2, windowPoint);
               }
            }
         }
         else if (e.ChangedButton == MouseButton.Right)
         {
            // A right press on an item selects it unless IsMultiHitTest says to keep the
            // selection: with Shift held, or when one of several overlapping items is already
            // selected.
            DrawingHitTestResult hitTestResult2 = ui.HitTest(windowPoint, DrawingHitTestOptions.None);

            if (hitTestResult2.DrawingItem != null)
            {
               IsMultiHitTest(hitTestResult2, false, out bool keepSelection);
               if (!keepSelection)
                  SelectItem(hitTestResult2, windowPoint);
            }
         }
      }

      private ISnapManagerPositionResult GetSnapResultForSelectMousePoint(Point position)
      {
         // Only point-type snap primitives pass the filter, and board view overlays are included
         // in the search.
         SnapFiltersDelegates filter = new SnapFiltersDelegates(providerFilter: null,
            itemFilter: null,
            snapPrimitiveFilter: (p, i, s) => s.SnapType == DrawingSnapType.Point);
         ISnapManagerPositionResult snapResult = SnapManager
            .GetSnapPosition(position.ToVector(), DrawingHitTestOptions.IncludeBoardViewOverlays, filter);

         return snapResult;
      }

      private void SelectingMousePointMouseMove(object sender, MouseEventArgs e)
      {
         ISnapManagerPositionResult snapResult = GetSnapResultForSelectMousePoint(e.GetPosition(drawingControl));

         // The page is null when the snap result lies on no page. Highlighting follows the snapped
         // primitive, and when the page changes the snapping control and grid cursor move from the
         // old page to the new one before the move is passed to that page's renderer.
         DrawingDocumentPage page = snapResult?.GetPage();

         if (page != null)
         {
            var snapPrimitive = snapResult?.SnapProviderResult?.ExtendedResult as DrawingSnapPrimitive;
            if(snapPrimitive!=null)
               snapHighlightingService.HighlightSnaps(this, page, new[] {snapPrimitive});
            else
            {
               snapHighlightingService.HighlightSnaps(this, page, null);
            }
         }

         if (selectingMousePointPage != page)
         {

            if (selectingMousePointPage != null)
            {
               snapHighlightingService.HighlightSnaps(this, selectingMousePointPage, null);
               RemoveSnappingControlForPoint(selectingMousePointPage);
               ui.GetPageRenderer(selectingMousePointPage).HideGridCursor();
            }

            selectingMousePointPage = page;

            if (selectingMousePointPage != null)
            {
               AddSnappingControlForPoint(selectingMousePointPage, null);
               ui.GetPageRenderer(selectingMousePointPage).ShowGridCursor();
            }
         }

         if (selectingMousePointPage != null)
            ui.GetPageRenderer(selectingMousePointPage).OnMouseMove(sender, e);
      }

      /// <see cref="UIElement.PreviewMouseMove"/>
      private void DrawingControl_PreviewMouseMove(object sender, MouseEventArgs e)
      {
         // Set while the cursor is warped or capture is released, so moves caused by those steps
         // do not reach editors.
         if (suppressMouseMoveEventHandling)
         {
            return;
         }

         // Any difference from the press position, even one unit, counts as moved.
         if (rightMouseDown)
            mouseWasMovedAfterRightMouseDown = e.GetPosition(DrawingControl) != rightMouseDownCursorPosition;

         // While the left button is held, a pending drag is tried at the current point and dropped
         // once it has run.
         if(e.LeftButton == MouseButtonState.Pressed && dragSelectionScheduler != null)
         {
            Point windowPoint = e.GetPosition(DrawingControl);
            if (dragSelectionScheduler.TryExecute(windowPoint))
            {
               DragSelectionStopScheduler();
            }
         }

         if (selectingMousePoint)
         {
            SelectingMousePointMouseMove(sender, e);
            e.Handled = true; //prevent from further processing
            return;
         }

         // The selection frame only follows the pointer on the page it was started on; over other
         // pages the frame stays as it was.
         DrawingHitTestResult hitTestResult = ui.HitTest(e.GetPosition(DrawingControl), DrawingHitTestOptions.None);

         if (selectionTool != null && hitTestResult.Page == selectionTool.PageControl.Page)
         {
            selectionTool.SetFrameRectangle(selectionTool.First, hitTestResult.PointOnPage);
         }

         if (hitTestResult.Page != null)
         {
            IDrawingPageRenderer renderer = ui.GetPageRenderer(hitTestResult.Page);

            if (renderer != null)
            {
               // The grid cursor shows when an editor needs it and no editor reports snap points
               // around the pointer; the grid cursor of the page left behind is hidden.
               bool needsGridCursor = itemEditors.Any(ie => ie.NeedGridCursor);
               bool hasSnapPoints = itemEditors.Any(editor => editor.HasSnapPointsAround(hitTestResult));

               if (needsGridCursor && !hasSnapPoints)
                  renderer.ShowGridCursor();
               else
                  renderer.HideGridCursor();

               renderer.OnMouseMove(sender, e);
            }

            if (lastRenderer != null && renderer != lastRenderer)
               lastRenderer.HideGridCursor();

            lastRenderer = renderer;
         }

         // Editors get moves unless the middle button is down. An editor that stops on right click
         // is skipped only while the right button is held and the pointer has moved, that is,
         // during a right-button drag.
         if (!middleMouseDown)
         {
            foreach (var itemEditor in itemEditors.ToArray())
            {
               if (itemEditor.EditingData != null)
               {
                  if (!itemEditor.RightMouseClickStopsEditing || !rightMouseDown || !mouseWasMovedAfterRightMouseDown)
                     e.Handled |= itemEditor.OnMouseMove(e.GetPosition(DrawingControl));
               }
            }
         }
      }

      private void SelectMousePointMouseUp(object sender, MouseButtonEventArgs e)
      {
         // Point picking ends on any button release: highlights and the snapping control are
         // removed, and the result counts as accepted only for a left release whose snap result
         // lies on a page; otherwise the callback still runs with accept false.
         if (selectingMousePointPage != null)
         {
            snapHighlightingService.HighlightSnaps(this, selectingMousePointPage, null);
            RemoveSnappingControlForPoint(selectingMousePointPage);
            selectingMousePointPage = null;
         }

         ISnapManagerPositionResult snapResult = GetSnapResultForSelectMousePoint(e.GetPosition(drawingControl));

         bool accepted = e.ChangedButton == MouseButton.Left && snapResult?.GetPage() != null;

         FinishSelectingPoint(snapResult, accepted);
      }

      /// <summary>
      /// Handles end of drag operation. Applies changes to the object being edited (if necessary).
      /// Initiates "lazy choice" of the object after a long left button click.
      /// </summary>
      private void DrawingControl_PreviewMouseUp(object sender, MouseButtonEventArgs e)
      { 
         // Releasing the button discards a pending delayed drag, so a short click does not start
         // one. Button flags are reset before anything else.
         DragSelectionStopScheduler();
         if (e.ChangedButton == MouseButton.Right)
            rightMouseDown = false;

         if (e.ChangedButton == MouseButton.Middle)
            middleMouseDown = false;

         if (e.ChangedButton == MouseButton.Left)
         {
            Point windowPoint = e.GetPosition(DrawingControl);
            DrawingHitTestResult hitTestResult = ui.HitTest(windowPoint, DrawingHitTestOptions.IncludeBoardViewOverlays);

            // Runs on every left release, before point picking or selection modes are handled.
            TryShowComment(hitTestResult, mouseDocumentItem);
         }

         mouseDocumentItem = null;

         if (selectingMousePoint)
         {
            SelectMousePointMouseUp(sender, e);
            e.Handled = true;
            return;
         }

         // In Toggle mode the release toggles the item under the pointer and nothing else happens.
         if (selectionMode == SelectionMode.Toggle)
         {
            TryToggleSelectionAtPoint(e.GetPosition(DrawingControl));
            return;
         }

         // The first release after a frame is created only marks it Completed, so the frame can be
         // stretched by dragging or by moving without a button; the next release, or a press on
         // empty space, finishes it.
         if (selectionTool != null)
         {
            if (selectionTool.Completed)
               FinishSelectionTool();
            else
               selectionTool.Completed = true;

            return;
         }

         foreach (var itemEditor in itemEditors.ToArray())
         {
            if (e.ChangedButton == MouseButton.Right)
            {
               // A right release ends the editor when multi-edit is on, or when the editor stops
               // on right click and the pointer did not move. Multi-edit always cancels; otherwise
               // the change is kept only if the editor applies changes on right click. A cancel
               // also suppresses the next repeated creation.
               if (IsInMultiEdit ||
                   (itemEditor.RightMouseClickStopsEditing && !mouseWasMovedAfterRightMouseDown))
               {
                  var cancel = IsInMultiEdit || !itemEditor.ApplyChangesWhenRightMouseClick;
                  dontStartNextItemCreation = cancel;

                  EditorEndEdit(itemEditor, cancel);
                  e.Handled = true;
               }
            }
            else if (e.ChangedButton == MouseButton.Left)
            {
               e.Handled |= itemEditor.OnLeftMouseButtonUp(e.GetPosition(DrawingControl));
            }
         }

         // Capture kept by RemoveItemEditor while a button was pressed is released here.
         if (releaseCaptureOnNextMouseUp)
         {
            releaseCaptureOnNextMouseUp = false;
            DrawingControl.ReleaseMouseCapture();
            e.Handled = true;
         }
      }

      private void EditorBeginEdit(IDrawingItemEditor editor, DrawingItemEditingData data)
      {
         editor.OnBeginEdit(data);
      }

      private void EditorEndEdit(IDrawingItemEditor editor, bool cancel)
      {
         editor.OnEndEdit(cancel);
      }

      private void ElementItemsSelector_OnItemsChanged(ISelector<IElementItem> sender, IEnumerable<IElementItem> added, IEnumerable<IElementItem> removed)
      {
         // Removals run before additions, and both sequences are snapshotted. Each removed element
         // item loses its selection control and visibility subscription; each added one gets a
         // selection control, and its render item, when one is found through the page renderers,
         // is tracked for visibility.
         foreach (IElementItem item in removed.ToArray())
         {
            DrawingControl.RemoveSelectionControlElementItem(item);

            if (selectedRenderItems.TryGetValue(item, out IRenderItem value))
            {
               selectedRenderItems.Remove(item);
               value.IsVisibleChanged -= RenderItem_IsVisibleChanged;
            }
         }

         foreach (IElementItem item in added.ToArray())
         {
            IRenderItem renderItem = item.GetRenderItem(DrawingControl.GetPageRenderer);

            if (renderItem != null)
            {
               selectedRenderItems[item] = renderItem;

               renderItem.IsVisibleChanged += RenderItem_IsVisibleChanged;
            }

            DrawingControl.AddSelectionControlForElementItem(item);
         }
      }

      /// <summary>
      /// Nesting depth of the multi-command transaction. Only the first enter begins it and only
      /// the exit that brings the count back to zero commits or cancels; for example two enters
      /// give 2, the first exit leaves 1 and does nothing, and the second exit decides with its own
      /// cancel flag. Going below zero throws.
      /// </summary>
      private int multiCommandTransactionEntryCounter;

      private void EnterMultiCommandTransaction()
      {
         if(multiCommandTransactionEntryCounter == 0)
            commandsService.BeginMultiCommandTransaction();

         multiCommandTransactionEntryCounter++;
      }

      private void ExitMultiCommandTransaction(bool cancel)
      {
         multiCommandTransactionEntryCounter--;
         if (multiCommandTransactionEntryCounter == 0)
         {
            if (cancel)
               commandsService.CancelMultiCommandTransaction();
            else
               commandsService.CommitMultiCommandTransaction(false);
         }

         if(multiCommandTransactionEntryCounter < 0)
            throw new Exception();
      }

      /// <summary>
      /// Check if a multi selection was hit by the mouse,
      /// enters a "multi selection" mode and suppresses further processing.
      /// </summary>
      /// <returns>True if "multi selection" mode was entered.</returns>
      private bool IsMultiHitTest(DrawingHitTestResult hitTestResult, bool allowChoose, out bool keepSelection)
      {
         keepSelection = false;

         // Fewer than two element items under the pointer is not a multi-hit. With Shift held the
         // selection is kept only when choosing is not allowed, so a left click (allowChoose true)
         // still offers the menu while a right click keeps the selection. Without Shift, when one
         // of the hit items is already selected, the hit-test index is pointed at it so later
         // steps act on that item; for hits A, B, C with B selected, the index becomes that of B's
         // render item result.
         IElementItem[] itemsUnderTheMouse = hitTestResult.ElementItems;

         if (itemsUnderTheMouse == null || itemsUnderTheMouse.Length < 2)
            return false; //didn't hit more then 1

         if ((Control.ModifierKeys & Keys.Shift) != 0)
         {
            keepSelection = !allowChoose;
         }
         else
         {
            IElementItem itemUnderTheMouseWhichIsSelected = hitTestResult.ElementItems.Intersect(SelectionManager.ElementItemsSelector).FirstOrDefault();

            if(itemUnderTheMouseWhichIsSelected != null)
            {
               keepSelection = true;
               hitTestResult.RenderItemHitTestIndex = hitTestResult.RenderItemHitTestResults.Value.FindIndex((IRenderItemHitTestResult i)=>i.RenderItem.Item == itemUnderTheMouseWhichIsSelected);
            }
         }
         return true;
      }

      /// <summary>
      /// When the user selects an element from the menu it is selected in the graphical editor.
      /// </summary>
      private void MenuItemOnClick(object sender, EventArgs eventArgs)
      {
         if (sender is System.Windows.Controls.MenuItem item)
         {
            // The Tag holds the entry's position set when the menu was built, so the saved hit
            // test now refers to that entry; SelectItem uses it with the saved window point.
            hitTestResultItemSelection.RenderItemHitTestIndex = (int)item.Tag;
            SelectItem(hitTestResultItemSelection, pointItemSelection);
            hitTestResultItemSelection = null;
         }
      }

      private void RemoveEmptyTextItems(DrawingDocumentItem[] items)
      {
         if (items == null)
            return;

         // Text items leaving the selection whose text is empty or whitespace are deleted from
         // their page.
         foreach (TextDocumentItem textItem in items.Where(x => x.ItemType == DrawingDocumentItemType.Text).Cast<TextDocumentItem>())
         {
            if (string.IsNullOrWhiteSpace(textItem.Text))
               ui.RemoveItemsFromPage(textItem.Page, new[] { textItem });
         }
      }
      #endregion

      private void RemoveItemEditor(IDrawingItemEditor value)
      {
         // Returns when the editor is not registered, so a second removal has no effect.
         if (!itemEditors.Remove(value))
            return;

         value.EditEnded -= ActiveItemEditor_EditEnded;

         // The focus timer stops with the last editor.
         if (!itemEditors.Any())
            activeWindowCheckTimer.Stop();

         // Once no remaining editor needs capture, it is released immediately if neither left nor
         // right button is pressed, with mouse moves ignored during the release; otherwise release
         // waits for the next mouse up.
         if (!itemEditors.Any(x => x.NeedsMouseCapture))
         {
            if (Mouse.LeftButton == MouseButtonState.Pressed || Mouse.RightButton == MouseButtonState.Pressed)
            {
               releaseCaptureOnNextMouseUp = true;
            }
            else
            {
               // workaround to avoid crash
               suppressMouseMoveEventHandling = true;
                  
               try
               {
                  DrawingControl.ReleaseMouseCapture();
               }
               finally
               {
                  suppressMouseMoveEventHandling = false;
               }
            }
         }
      }

      private void RenderItem_IsVisibleChanged(IVisibility obj)
      {
         // Only a render item becoming hidden matters: its element item leaves the element
         // selection, which in turn drops the tracking in ElementItemsSelector_OnItemsChanged.
         if (obj.IsVisible)
         {
            return;
         }

         IRenderItem renderItem = obj as IRenderItem;

         if (renderItem != null && SelectionManager.ElementItemsSelector.Contains(renderItem.Item))
         {
            SelectionManager.ElementItemsSelector.Remove(renderItem.Item);
         }
      }

      private void SelectionManagerOnSelectionChanged(ISelector<DrawingDocumentItem> sender, IEnumerable<DrawingDocumentItem> added, IEnumerable<DrawingDocumentItem> removed)
      {
         // Selection controls of removed items go first, then every selection-bound editor is
         // cancelled, controls for added items are created, and when exactly one item was added it
         // starts its own selection editor. Panels, bookmarks, empty text removal and
         // SelectionChanged follow, so listeners see editors and controls that already match the
         // new selection.
         DrawingDocumentItem[] removedItems = removed.ToArray();

         foreach (DrawingDocumentItem item in removedItems)
         {
            DrawingControl.RemoveSelectionControlForItem(item);
         }

         foreach (var itemEditor in itemEditors.ToArray())
         {
            if (itemEditor.EditingData != null && itemEditor.EditingData.EditingMode == DrawingItemEditingMode.SelectedItemsEditing)
               EditorEndEdit(itemEditor, true);
         }

         DrawingDocumentItem[] addedItems = added.ToArray();

         foreach (DrawingDocumentItem item in addedItems)
         {
            DrawingControl.AddSelectionControlForItem(item);
         }

         if(addedItems.Length == 1)
         {
            TryStartSelectedDrawingItemInteractiveEditing(addedItems.First());
         }

         UpdateSelectedItemsPropertiesDisplay(false);
         UpdateBookmarksSelectedItem();
         RemoveEmptyTextItems(removedItems);
         SelectionChanged?.Invoke(this, EventArgs.Empty);
      }
   
      /// <summary>
      /// Selects the item hit by the mouse; with Shift pressed the item is added to the current selection.
      /// If no item got clicked, the selection is cleared.
      /// </summary>
      /// <param name="hitTestResult">Hit test on the mouse position.</param>
      /// <param name="windowPoint">Mouse position.</param>
      private void SelectItem(DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // Shift is read from the keyboard state at this moment. The window point and render item
         // are recorded for later selection editors, and a hit on a board view overlay selects the
         // overlay's owning item.
         bool pressedShift = (Control.ModifierKeys & Keys.Shift) != 0;

         selectedWindowPoint = windowPoint;
         selectedRenderItem = hitTestResult.RenderItemHitTestResult?.RenderItem;

         DrawingDocumentItem clickedItem;

         if (hitTestResult.BoardViewOverlay != null)
            clickedItem = hitTestResult.BoardViewOverlay.OwnerRenderer.DrawingItem;
         else
            clickedItem = hitTestResult.DrawingItem;

         IRenderItem clickedRenderItem = hitTestResult.RenderItemHitTestResult?.RenderItem;

         SelectItem(clickedItem, clickedRenderItem, pressedShift);
      }

      public void SelectItem(DrawingDocumentItem drawingItem, IRenderItem renderItem, bool shiftPressed = false)
      {
         // An item that is not selectable is treated as a click on nothing, which clears the
         // selection unless Shift is held.
         if (drawingItem != null && !drawingItem.Selectable)
            drawingItem = null;

         if (drawingItem == null)
         {
            if (!shiftPressed)
            {
               SelectedItems = null;
            }
         }
         else
         {
            // The clicked item is placed first and, with Shift, the other selectable items already
            // selected follow it; for example with A selected, Shift-clicking B gives [B, A].
            List<DrawingDocumentItem> selectedItems = new List<DrawingDocumentItem>();

            selectedItems.Add(drawingItem);

            if (SelectedItems != null & shiftPressed)
               selectedItems.AddRange(SelectedItems.Where(x => x.Selectable && !selectedItems.Contains(x)));

            SelectedItems = selectedItems.ToArray();

            // Element items are only selected when the selection is a single drawing item and a
            // render item was hit: Shift adds the element, otherwise it replaces them. In the [B,
            // A] example the count is 2, so the element selection is cleared.
            if(SelectionManager.Count() == 1 && renderItem != null)
            {
               if(shiftPressed)
                  SelectionManager.ElementItemsSelector.Add(renderItem.Item);
               else
                  SelectionManager.ElementItemsSelector.SetRange(new IElementItem[] {renderItem.Item});
            }
            else
            {
               SelectionManager.ElementItemsSelector.Clear();
            }
         }
      }

      /// <inheritdoc/>
      public void StartSelectionMode(SelectionMode mode, SelectionDrawMode drawMode)
      {
         // From here on clicks follow this mode and TryBeginEdit refuses editors until
         // FinishSelectionTool sets Auto again. Toggle clears the current selection first; modes
         // without a case here only change the fields and the cursor.
         selectionMode = mode;
         selectionDrawMode = drawMode;
         ui.MouseCursor = System.Windows.Input.Cursors.Cross;

         switch (mode)
         {
            case SelectionMode.InsideArea:
            case SelectionMode.OutsideArea:
            case SelectionMode.TouchingRectangle:
               ui.SetStatusBarText(2, "Select First Corner");
               break;
            case SelectionMode.DefineArea:
               if (drawMode == SelectionDrawMode.Point)
               {
                  ui.SetStatusBarText(2, "Select Center of Zoomed Window");
               }
               else
               {
                  ui.SetStatusBarText(2, "Select First Zoom Window Corner");
               }
               break;
            case SelectionMode.Toggle:
               selectionManager.Clear();
               ui.SetStatusBarText(2, "Select object to toggle selection state...");
               break;
         }
      }

      private void StartSelectionTool(SelectionMode mode, SelectionDrawMode drawMode, DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // A call while a frame exists finishes that frame instead of starting another, which is
         // how a click on empty space completes it.
         if (selectionTool != null)           
         {
            FinishSelectionTool();
            return;
         }

         // No page under the pointer means no frame. The prompt then asks for the second point,
         // and AddSelectionTool places the frame at the clicked page point.
         if (hitTestResult?.Page == null)
            return;

         switch (mode)
         {
            case SelectionMode.InsideArea:
            case SelectionMode.OutsideArea:
            case SelectionMode.TouchingRectangle:
               ui.SetStatusBarText(2, "Select Second Corner");
               break;
            case SelectionMode.DefineArea:
               if (drawMode == SelectionDrawMode.Point)
               {
                  ui.SetStatusBarText(2, "Select Corner of Zoomed Window");
               }
               else
               {
                  ui.SetStatusBarText(2, "Select Second Zoom Window Corner");
               }
               break;
         }

         AddSelectionTool(hitTestResult.Page, hitTestResult.PointOnPage, mode, drawMode);
      }

      /// <summary>
      /// Checks if the mouse cursor is over a control point handle
      /// and starts a new drag operation for that control point
      /// </summary>
      /// <param name="windowPoint">Point in window coordinates.</param>
      private bool TryBeginDragControlPoint(DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // Only a single selected item can have its control point dragged, and only hits on the
         // renderer's own points qualify, not overlay points.
         if (SelectedItems == null || SelectedItems.Length > 1)
            return false;

         var controlPointHitTestResult = ControlPointHitTest(hitTestResult.PointOnPage);

         if (controlPointHitTestResult != null && controlPointHitTestResult.DrawingItemRenderer != null)
         {
            DrawingItemEditingData drawingItemEditingData = new DrawingItemEditingData()
            {
               UI = ui,
               ItemType = controlPointHitTestResult.DrawingItemRenderer.DrawingItem.ItemType,
               EditingMode = DrawingItemEditingMode.ControlPointDrag,
               DraggingStartPointOnWindow = windowPoint,
               Item = controlPointHitTestResult.DrawingItemRenderer.DrawingItem,
               Renderer = controlPointHitTestResult.DrawingItemRenderer,
               MouseDraggingControlPointIndex = controlPointHitTestResult.ControlPointIndex
            };

            return TryBeginEdit(drawingItemEditingData);
         }
         return false;
      }

      /// <summary>
      /// Check if the clicked item is already selected
      /// and starts dragging the selected item(s) if that is the case.
      /// </summary>
      /// <param name="hitTestResult">HitTest on mouse (must hit selected item).</param>
      /// <param name="windowPoint">Position of the mouse in window coordinates.</param>
      /// <returns>True if drag operation is initiated.</returns>
      private bool TryBeginDragItem(DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // The hit renderer must belong to a selected item on the hit page. The drag is only
         // scheduled, so true means it may start later while the button is held, not that editing
         // has begun.
         if (SelectedItems == null || !SelectedItems.Any(x => x.Page == hitTestResult.Page && ui.GetPageRenderer(x.Page).GetItemRenderer(x) == hitTestResult.DrawingItemRenderer))
            return false;

         DragSelectionSchedule(hitTestResult, windowPoint);
         return true;
      }

      /// <summary>
      /// Starts editing for the given editing data.
      /// Enters multi command transaction for all editors or for one if only one editor matches.
      /// </summary>
      /// <returns>True if editing is started, otherwise false.</returns>
      public bool TryBeginMultiEdit(DrawingItemEditingData[] editingData)
      {
         // One entry goes through the single overload, several through the array overload, which
         // also sets IsInMultiEdit. A transaction level is entered only when something started and
         // an editor is still registered afterwards; ActiveItemEditor_EditEnded exits it when the
         // last editor ends.
         bool editingStarted = false;

         if (editingData.Length == 0)
         {
            return false;
         }
         if (editingData.Length == 1)
         {
            if (TryBeginEdit(editingData[0]) && itemEditors.Count > 0)
            {
               EnterMultiCommandTransaction();
               editingStarted = true;
            }
         }
         else
         {
            if (TryBeginEdit(editingData) && itemEditors.Count > 0)
            {
               EnterMultiCommandTransaction();
               editingStarted = true;
            }
         }

         return editingStarted;
      }

      private DrawingPoint DetermineStartDragPoint(DrawingHitTestResult hitTestResult, Point windowPoint,
                                                   IEnumerable<IDrawingItemRenderer> itemRenderers)
      {
         // A grid point near the cursor is a candidate only when grid snapping is on and the point
         // lies in the visible content; its distance to the cursor then caps which control points
         // may win.
         var visibleContentRect = ui.GetVisibleContentRect();
         //When certain conditions are met, the grid cursor for editing is visible, this behaves differently from last selected location, so we collect both the cursor and control's point
         DrawingPoint cursorPoint = null;

         if (gridSnapping.SnappingToGridEnabled(ui.Document.DocumentOptions))
         {
            IDrawingPageRenderer pageRenderer = hitTestResult.PageRenderer ?? itemRenderers.First().PageRenderer;
            DrawingPoint windowDrawingPoint = DrawingPoint.CreateFromWindowPoint(windowPoint, pageRenderer);

            cursorPoint = DrawingPoint.CreateFromPagePoint(
               gridSnapping.GetPointOnGrid(windowDrawingPoint.AsPagePoint,
                  ui.Document.DocumentOptions.GridSize, hitTestResult.Page.SheetProperties), pageRenderer);
            if (!visibleContentRect.Contains(cursorPoint.AsWindowPoint))
               cursorPoint = null;
         }

         double minDistance = cursorPoint != null ?
                                 MathService.Distance(cursorPoint.AsWindowPoint, windowPoint) :
                                 double.MaxValue;

         // Control points of all dragged renderers, plus the handles of a hit linked text,
         // compete. The nearest visible one within the cap is returned, else the grid point, else
         // null. For example, with the cursor at (100,100) and a grid point at (104,100) the cap
         // is 4; a control point at (102,100) wins, while one at (110,100) would leave the grid
         // point.
         var controlPoints = itemRenderers.SelectMany(r => DrawingPointHelper.GetControlPointsAsDrawingPoints(r));

         if (hitTestResult.RenderItemHitTestResult?.RenderItem is LinkedTextRenderItem textRenderItem)
         {
            var linkedTextHandlePoints = DrawingPointHelper.GetControlPointsAsDrawingPoints(textRenderItem);
            controlPoints = controlPoints.Concat(linkedTextHandlePoints);
         }

         var firstCp = controlPoints
               .Select(p => Tuple.Create(p, MathService.Distance(p.AsWindowPoint, windowPoint)))
               .Where(t => t.Item2 <= minDistance && visibleContentRect.Contains(t.Item1.AsWindowPoint))
               .OrderBy(t => t.Item2) //take the nearest point to the cursor 
               .Select(t => t.Item1) //project to control/grid point
               .FirstOrDefault();

         return firstCp ?? cursorPoint;
      }

      private void DragSelectionStopScheduler()
      {
         // Does nothing when no drag is scheduled; the field is cleared either way.
         dragSelectionScheduler?.Stop();
         dragSelectionScheduler = null;
      }

      private void ExecuteDragSelection(DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // The scheduler is stopped before the drag begins so it cannot fire again.
         DragSelectionStopScheduler();
         TryBeginDragSelection(hitTestResult, windowPoint);
      }

      /// <summary>
      /// Starts the scheduler to drag the sheet content when the left-click
      /// is hold for a period of time.
      /// </summary>
      private void DragSelectionSchedule(DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // Any earlier schedule is discarded. The callback captures this click's hit test and
         // window point, so the eventual drag uses the press position rather than the position
         // where it fires.
         DragSelectionStopScheduler();

         //When left-click is hold for a period of time, the sheet starts moving, otherwise, the item is selected.
         dragSelectionScheduler = new DragScheduler(windowPoint, () => ExecuteDragSelection(hitTestResult, windowPoint));
      }

      /// <summary>
      /// Starts a drag operation with selection (for all selected items).
      /// </summary>
      public bool TryBeginDragSelection(DrawingHitTestResult hitTestResult, Point windowPoint)
      {
         // Each selected item is paired with its renderer from its own page; no selection means no
         // drag.
         var selectedItemRenderers = SelectedItems?.Select(item => {
	         IDrawingItemRenderer itemRenderer = ui.GetPageRenderer(item.Page).GetItemRenderer(item);
	         return Tuple.Create(item, itemRenderer); }).ToArray();

         if (selectedItemRenderers == null || selectedItemRenderers.Length == 0)
         {
            return false;
         }

         bool result = false;

         // Two start points are kept: the real mouse position and the point the drag is anchored
         // to, which differ once the cursor is moved to the start point below.
         Point mouseDraggingStartPointOnWindow = windowPoint;
         Point draggingStartPointOnWindow = windowPoint;

         // Warping-Mitigation:
         // Remember cursor's position, if warped, it will be restored.
         // Record it before warping.
         System.Drawing.Point cursorPosition = System.Windows.Forms.Cursor.Position;

         DrawingPoint firstCp = null;

         // take the nearset selected control point to the cursor first
         //For example:
         // double click anyplace to select component
         // press down-left key from IJKL
         // press M to move
         // immediately we have nearby grid available and we should jump the sheet to the next grid location...press M repeatedly until the editor loses control on the sheet (ie no longer showing window frame/boarder)
         firstCp = DetermineStartDragPoint(hitTestResult,mouseDraggingStartPointOnWindow,selectedItemRenderers.Select(i => i.Item2));
 
         // When a start point was found, the cursor is moved onto it and the snap notificator is
         // told its page position, with mouse moves ignored until the editors have started; if
         // starting fails the cursor goes back to where it was.
         if (firstCp != null)
         {
            // warping cursor position and snap position onto at first control point
            draggingStartPointOnWindow = firstCp.AsWindowPoint;
            System.Windows.Forms.Cursor.Position = firstCp.AsScreenPoint;
            SnapPositionNotificator.SetPosition(firstCp.AsPagePoint.ToVector());

            suppressMouseMoveEventHandling = true;
         }
         try
         {
            var data = selectedItemRenderers.Select(i =>
               new DrawingItemEditingData()
               {
                  UI = ui,
                  ItemType = i.Item1.ItemType,
                  EditingMode = DrawingItemEditingMode.ObjectDrag,
                  MouseDraggingStartPointOnWindow = mouseDraggingStartPointOnWindow,
                  DraggingStartPointOnWindow = draggingStartPointOnWindow,
                  Item = i.Item1,
                  Renderer = i.Item2,
                  RenderItem = hitTestResult?.RenderItemHitTestResult?.RenderItem
               }).ToArray();

            result = TryBeginMultiEdit(data);
         }
         finally
         {
            if (firstCp != null)
            {
               suppressMouseMoveEventHandling = false;

               // restore cursor position iff warped
               if (!result)
               {
                  System.Windows.Forms.Cursor.Position = cursorPosition;
               }
            }
         }

         // Counts every registered ObjectDrag editor. With more than one, the editor of the
         // clicked item, or else the first, becomes the main one, a GroupDragSynchronizer is built
         // over all of them, and snapping control is added for the main item.
         var multiDragEditors = itemEditors.Where(e => e.EditingData.EditingMode == DrawingItemEditingMode.ObjectDrag).ToArray();
         if (result && multiDragEditors.Length > 1)
         {
            // for 5357 we need to snap the hit testes item to a grit interesction point
            var mainEditor = multiDragEditors.FirstOrDefault(e => e.EditingData.Item == hitTestResult.DrawingItem) ?? multiDragEditors.First();
            new GroupDragSynchronizer(mainEditor, multiDragEditors);
            AddSnappingControlForItem(mainEditor.EditingData.Item);
         }

         return result;
      }

      /// <summary>
      /// Starts a drag operation with multiple items.
      /// </summary>
      /// <param name="items">Items to drag.</param>
      /// <param name="page">Page on which items belong.</param>
      /// <returns>Returns true if drag operation started succesfully, otherwise false.</returns>
      public bool TryBeginDragItems(IEnumerable<DrawingDocumentItem> items, DrawingDocumentPage page,
                                       DrawingItemEditingMode editingMode, string parameters)
      {
         IDrawingPageRenderer pageRenderer = ui.GetPageRenderer(page);

         // The drag starts at the current cursor position. With grid snapping on, the anchor moves
         // to the point from GetPointOnGrid, the cursor is moved there and the snap notificator
         // gets the same page position.
         Point mouseDraggingStartPointOnWindow = ui.CurrentMouseCursorPositionWindowPoint;
         Point draggingStartPointOnWindow = mouseDraggingStartPointOnWindow;

         if (gridSnapping.SnappingToGridEnabled(ui.Document.DocumentOptions))
         {
            DrawingPoint dp = DrawingPoint.CreateFromWindowPoint(draggingStartPointOnWindow, pageRenderer);
            dp =
               DrawingPoint.CreateFromPagePoint(
                  gridSnapping.GetPointOnGrid(dp.AsPagePoint, ui.Document.DocumentOptions.GridSize,
                     page.SheetProperties), pageRenderer);
            draggingStartPointOnWindow = dp.AsWindowPoint;
            System.Windows.Forms.Cursor.Position = dp.AsScreenPoint;

            //also update the snap notificator. The Snapper only listens to GridSize changes, 
            //not to mouse movement (why would it when mouse should not interact with editors directly?)
            SnapPositionNotificator.SetPosition(dp.AsPagePoint.ToVector());
         }

         // Mouse moves are ignored while the editors start, whether or not the cursor moved;
         // unlike TryBeginDragSelection the cursor is not moved back on failure.
         suppressMouseMoveEventHandling = true;
         try
         {
            var data = items.Select(i => new DrawingItemEditingData()
            {
               UI = ui,
               ItemType = i.ItemType,
               EditingMode = editingMode,
               Item = i,
               Parameters = parameters,
               Renderer = pageRenderer.GetItemRenderer(i),
               MouseDraggingStartPointOnWindow = mouseDraggingStartPointOnWindow,
               DraggingStartPointOnWindow = draggingStartPointOnWindow
            }).ToArray();

            return TryBeginMultiEdit(data);
         }
         finally
         {
            suppressMouseMoveEventHandling = false;
         }
      }

      private bool TryBeginEdit(DrawingItemEditingData[] data)
      {
         bool result = false;

         // IsInMultiEdit is set before any editor starts and cleared only if none started; the |=
         // makes every entry be tried even after one succeeds.
         IsInMultiEdit = true;

         foreach (var drawingItemEditingData in data)
         {
            result |= TryBeginEdit(drawingItemEditingData);
         }
         if (!result)
         {
            IsInMultiEdit = false;
         }

         return result;
      }

      /// <summary>
      /// Starts a drag operation. Drag operation depends on the context.
      /// This function finds the right editor for this drag operation and delegates response to that editor.
      /// Suppresses further processing if the item editor is active.
      /// </summary>
      public bool TryBeginEdit(DrawingItemEditingData data)
      {
         // Guards in order: a valid license unless the item is a comment thread, Auto selection
         // mode, an editor from the factory, and that editor's consent.
         if (data.ItemType != DrawingDocumentItemType.CommentsThread &&
             !hostingInteractionService.IsAdLicenseValid(ui))
            return false;

         if (selectionMode != SelectionMode.Auto)
            return false; //make this function not start editing when selection tool is active

         IDrawingItemEditor editor = drawingItemEditorFactory.TryGetItemEditor(data);

         if (editor == null)
            return false;

         if (!editor.CanStartEditing(data))
            return false;

         // Snapping services are switched on for each new edit, even if a held Ctrl had turned
         // them off.
         EnableSnappingControl(true, true);

         itemEditors.Add(editor);
         if (!activeWindowCheckTimer.IsEnabled)
         {
            activeWindowCheckTimer.Start();
         }

         // EditEnded is subscribed before OnBeginEdit, so an editor that ends while starting is
         // still removed. True is returned once the editor was registered, even if it has already
         // ended.
         editor.EditEnded += ActiveItemEditor_EditEnded;

         EditorBeginEdit(editor, data);

         // Capture is taken only for an editor that is active, needs capture and finds the control
         // not already captured.
         if (editor.IsActive && editor.NeedsMouseCapture && !DrawingControl.IsMouseCaptured)
         {
            DrawingControl.CaptureMouse();
         }

         activeWindowCheckTimer.Start();

         return true;
      }

      private bool TryChooseSelection(DrawingHitTestResult hitTestResult, Point windowPoint, out bool keepSelection)
      {
         // The index is reset so a single-hit result refers to its first render item.
         hitTestResult.RenderItemHitTestIndex = 0;

         //when multiple items are detected
         if (IsMultiHitTest(hitTestResult, true, out keepSelection) && !keepSelection)
         {   
             // Each overlapping element item becomes an entry labelled by its trimmed description
             // and tagged with its position; the hit test and point are saved for MenuItemOnClick,
             // and true tells the caller to do no further selecting.
             menuItemSelection.Items.Clear();

            var itemsUnderTheMouse = hitTestResult.ElementItems;

            for (int i = 0; i < itemsUnderTheMouse.Length; ++i)
            {
               System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem { Header = itemsUnderTheMouse[i].Description?.Trim(), Tag = i };
               menuItem.Click += MenuItemOnClick;

               menuItemSelection.Items.Add(menuItem);
            }

            pointItemSelection = windowPoint;
            hitTestResultItemSelection = hitTestResult;

            menuItemSelection.IsOpen = true;

            return true;
         }

         return false;
      }

      private void TryEditOrSelectItem(DrawingHitTestResult hitTestResult, Point windowPoint, bool keepSelection)
      {
         // The selection before the click is kept to tell whether the click changed it.
         // SelectedItems builds a new array on each read, so the reference test only matches when
         // both are null and the contents are compared otherwise.
         var items = SelectedItems;

         if (!keepSelection)
            SelectItem(hitTestResult, windowPoint);

         // An unchanged selection, such as clicking the only selected item A again, first tries a
         // control point drag and then an item drag; a changed selection skips control points and
         // schedules a drag of the new selection.
         if ((items == SelectedItems) || (items != null && SelectedItems != null && items.SequenceEqual(SelectedItems)))
         {
            //Start dragging control point instead of an object
            if (!TryBeginDragControlPoint(hitTestResult, windowPoint) && SelectedItems != null)
            {
               TryBeginDragItem(hitTestResult, windowPoint);
            }
         }
         else if(SelectedItems != null)
         {
            //Start dragging object instead of a control point
            TryBeginDragItem(hitTestResult, windowPoint);
         }
      }

      private void UI_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         // The WinForms key value is converted to a WPF Key, and the pointer position is read for
         // editors and toggling.
         Key key = System.Windows.Input.KeyInterop.KeyFromVirtualKey(e.KeyValue);
         Point cursorLocationInWindow = Mouse.GetPosition(DrawingControl);

         if (key == Key.Return && selectionMode == SelectionMode.Toggle)
         {
            TryToggleSelectionAtPoint(cursorLocationInWindow);
            return;
         }

         // Escape is consumed step by step: first it leaves a special selection mode, then,
         // without editors, it clears element items, then a lone ElementCollectionDocumentItem
         // selection; otherwise it reaches the editors.
         if (key == Key.Escape)
         {
            if (selectionMode != SelectionMode.Auto)
            {
               FinishSelectionTool(true);
               return;
            }

            if (!itemEditors.Any() && SelectionManager.ElementItemsSelector.Any())
            {
               SelectionManager.ElementItemsSelector.Clear();
               return;
            }

            if (!itemEditors.Any() && SelectionManager.Count() == 1 && SelectionManager.First() is ElementCollectionDocumentItem)
            {
               SelectionManager.Clear();
               return;
            }
         } 

         // With element items selected but no editor running, a selection editor for the first
         // selected item is started so the key below reaches it.
         if(SelectionManager.ElementItemsSelector.Any() && itemEditors.Count == 0)
         {
            var documentItem = SelectionManager.FirstOrDefault();
            if (documentItem != null)
            {
               TryStartSelectedDrawingItemInteractiveEditing(documentItem);
            }
         }

         // beware: keyboard handler is in the beginning, mouse handler is the last one MouseUp
         foreach (var editor in itemEditors.ToArray())
         {
            // Escape ends editors that stop on it, with cancel; all other keys, and Escape for the
            // remaining editors, go to OnKeyDown.
            if (key == Key.Escape && editor.EscapePressStopsEditing)
            {
               EditorEndEdit(editor, true); // terminate key for polygon creation
            }
            else
            {
               e.Handled |= editor.OnKeyDown(key, e.Modifiers, cursorLocationInWindow);
            }
         }

         if (e.Handled)
         {
            return;
         }

         // Only unhandled keys reach the Ctrl check, which turns snapping off while Ctrl is down.
         TryToggleEditorSnapping(key, false);
      }

      private void UI_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         Key key = System.Windows.Input.KeyInterop.KeyFromVirtualKey(e.KeyValue);

         // Releasing Ctrl turns snapping back on and is not passed to editors; other key releases
         // go to every editor.
         if (TryToggleEditorSnapping(key, true))
            return;

         foreach (var editor in itemEditors.ToArray())
            e.Handled |= editor.OnKeyUp(key, e.Modifiers, Mouse.GetPosition(DrawingControl));
      }

      /* Holding Ctrl disables snapping for objects,
       * releasing Ctrl enables it again */
      private bool TryToggleEditorSnapping(Key key, bool enabled)
      {
         if (key == Key.LeftCtrl || key == Key.RightCtrl)
         {
            EnableSnappingControl(enabled, true);
            return true;
         }
         return false;
      }

      public void EnableSnappingControl(bool value, bool keepOptions)
      {
         // With keepOptions the runtime alignment and snap services are switched and the document
         // option is untouched; without it only the document's SnapEnabled option changes. The
         // control update uses the page of the last renderer under the pointer, which is null
         // before any mouse move over a page.
         if (keepOptions)
         {
            primitiveAlignmentService.Enabled = value;
            SnapManager.Enabled = value;
         }
         else
         {
            ui.Document.DocumentOptions.SnapEnabled = value;
         }
         DrawingControl.UpdateSnappingControl(lastRenderer?.Page, value);
      }
      #region Properties Management

      private void UpdateSelectedItemsPropertiesDisplay(bool forceUpdateProperties)
      {
         // Null SelectedItems is passed through when nothing is selected.
         propertiesEditingService.ShowPropertiesEditingUiForDrawingItems(ui.Document, SelectedItems, forceUpdateProperties);
      }

      #endregion

      #region Bookmarks Management

      /// <summary>
      /// As soon as a document is open, update the bookmarks box (in PCB it's the Bookmarks panel).
      /// </summary>
      private void UpdateBookmarksDisplay()
      {
         bookmarksService.ShowBookmarksForDocument(ui.Document, ui);
      }

      /// <summary>
      /// Updates the bookmarks with the selected items.
      /// </summary>
      private void UpdateBookmarksSelectedItem()
      {
         bookmarksService.UpdateBookmarksSelectedItem(ui.Document, ui, SelectedItems);
      }

      #endregion

      private void FinishSelectingPoint(ISnapManagerPositionResult snapResult, bool accept)
      {
         // Does nothing when no pick is running. The state and cursor are reset before the
         // callback runs, and the callback is cleared afterwards so it fires once.
         if (!selectingMousePoint)
            return;

         ui.SetStatusBarText(2, "");

         selectingMousePoint = false;
         ui.MouseCursor = System.Windows.Input.Cursors.Arrow;
         selectingPointCallback?.Invoke(snapResult, accept);
         selectingPointCallback = null;
      }

      public void SelectMousePoint(Action<ISnapManagerPositionResult, bool> callback, string hint)
      {
         // A pick still running is ended first, its callback receiving null and false. An empty
         // hint leaves the status bar as it is.
         FinishSelectingPoint(null, false);

         if (!string.IsNullOrEmpty(hint))
            ui.SetStatusBarText(2, hint);
         selectingPointCallback = callback;
         selectingMousePoint = true;
         ui.MouseCursor = System.Windows.Input.Cursors.Cross;
      }

      #region Selection frame tool

      private void AddSelectionTool(DrawingDocumentPage page, Point point, SelectionMode mode, SelectionDrawMode drawMode)
      {
         // No page, an existing frame or Toggle mode means no frame. A new frame starts as a
         // zero-size rectangle at the clicked point and is added to the page renderer as a custom
         // control.
         if (page == null)
            return;

         if (selectionTool != null)
            return;

         if (mode == SelectionMode.Toggle)
            return;

         IDrawingPageRenderer renderer = ui.GetPageRenderer(page);

         selectionTool = new SelectionFrameToolControl(renderer)
         {
            Mode = mode,
            DrawMode = drawMode
         };

         selectionTool.SetFrameRectangle(point, point);

         renderer.AddCustomControl(selectionTool);
      }

      private void RemoveSelectionTool()
      {
         if (selectionTool != null)
         {
            selectionTool.PageControl.RemoveCustomControl(selectionTool);
            selectionTool = null;
         }
      }

      private void FinishSelectionTool(bool cancel = false)
      {
         // The finally block always returns to Auto mode, frame draw mode and the arrow cursor and
         // removes the frame, whether the frame was cancelled, used for zooming or used for
         // selection.
         try
         {
            if (cancel)
               return;

            if (selectionMode == SelectionMode.DefineArea)
            {
               ZoomArea();
               return;
            }

            // Selection is assigned through ui.Editing, so the usual selection change handling
            // runs.
            ui.Editing.SelectedItems = GetItemsToSelect();
         }
         finally
         {
            ui.SetStatusBarText(2, "");
            selectionMode = SelectionMode.Auto;
            selectionDrawMode = SelectionDrawMode.Frame;
            ui.MouseCursor = System.Windows.Input.Cursors.Arrow;
            RemoveSelectionTool();
         }
      }

      /// <summary>
      /// Get this document items to select from selection tool
      /// </summary>
      private DrawingDocumentItem[] GetItemsToSelect()
      {
         var items = ui.Editing.SelectedItems;

         // A frame with zero width or height, such as a click without moving, leaves the selection
         // unchanged.
         if (selectionTool == null || selectionTool.FrameRectangle.Width == 0 || selectionTool.FrameRectangle.Height == 0)
            return items;

         var renderer = selectionTool.PageControl;
         // With Shift held the current selection is kept and the frame adds to it; otherwise the
         // result is only what the frame catches.
         var selectedItems = items != null && (Control.ModifierKeys & Keys.Shift) != 0
            ? new HashSet<DrawingDocumentItem>(items) : new HashSet<DrawingDocumentItem>();

         foreach (var docItem in renderer.Page.Items)
         {
            if (!docItem.Selectable)
               continue;

            Rect rect = renderer.GetItemRenderer(docItem).GetBounds();

            // Each selectable item's renderer bounds are tested. For a frame (0,0,100,100) and
            // item bounds (90,90,20,20), InsideArea does not pick the item because it is not fully
            // contained, while OutsideArea and TouchingRectangle both pick it. Other modes add
            // nothing.
            switch (selectionTool.ActualMode)
            {
               case SelectionMode.InsideArea:
                  if (selectionTool.FrameRectangle.Contains(rect))
                     selectedItems.Add(docItem);
                  break;
               case SelectionMode.OutsideArea:
                  if (!selectionTool.FrameRectangle.Contains(rect))
                     selectedItems.Add(docItem);
                  break;
               case SelectionMode.TouchingRectangle:
                  if (selectionTool.FrameRectangle.IntersectsWith(rect))
                     selectedItems.Add(docItem);
                  break;
            }
         }

         return selectedItems.ToArray();
      }

      /// <summary>
      /// Toggle selection state of DrawingDocument item at specified point
      /// </summary>
      private bool TryToggleSelectionAtPoint(Point cursorLocationInWindow)
      {
         var hitTestResult = ui.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);

         // A board view overlay hit toggles its owning item; nothing hit returns false and leaves
         // the selection unchanged.
         var item = hitTestResult.BoardViewOverlay != null 
            ? hitTestResult.BoardViewOverlay.OwnerRenderer.DrawingItem : hitTestResult.DrawingItem;

         if (item == null)
            return false;

         if (selectionManager.Contains(item))
            selectionManager.Remove(item);
         else
            selectionManager.Add(item);

         return true;
      }

      private void ZoomArea()
      {
         if (selectionTool == null)
            return;

         // The frame is converted from page to canvas coordinates and then shifted by the page
         // control's left and top position on its canvas before zooming.
         FrameworkElement pageControl = selectionTool.PageControl.Control;
         Vector offset = new Vector(System.Windows.Controls.Canvas.GetLeft(pageControl), System.Windows.Controls.Canvas.GetTop(pageControl));

         Rect rect = selectionTool.FrameRectangle;

         rect = selectionTool.PageControl.RectOnPageToCanvas(rect);
         rect.Offset(offset);

         ui.Zoom(rect);
      }
      #endregion

      #region IDisposable Support
      public void Dispose()
      {
         // Handlers are detached before the selection is cleared, so clearing it runs none of the
         // selection change handling. The rest runs only while ui is set, so a second call skips
         // it; running editors are unhooked and dropped without OnEndEdit.
         DragSelectionStopScheduler();

         SelectionManager.OnItemsChanged -= SelectionManagerOnSelectionChanged;
         SelectionManager.ElementItemsSelector.OnItemsChanged -= ElementItemsSelector_OnItemsChanged;
         SelectionManager.Clear();

         if (ui != null)
         {
			   propertiesEditingService.StopPropertiesEditingUiForDocument(ui.Document);
			   bookmarksService.ClearBookmarksForDocument(ui.Document);
            activeWindowCheckTimer.Stop();
            DrawingControl = null;
            ui.KeyDown -= UI_KeyDown;
            ui.KeyUp -= UI_KeyUp;
            ui = null;

            foreach (var editor in itemEditors.ToArray())
            {
               editor.EditEnded -= ActiveItemEditor_EditEnded;
               itemEditors.Remove(editor);
            }
         }
      }
      #endregion

      #region IDrawingDocumentCommentsOperations Members

      /// <inheritdoc/>
      public void StartCommentFreehandDrawing(string threadId)
      {
         // Looks up the comment thread item with this id on any page; an unknown id does nothing.
         var page = ui.Document.Pages.SelectMany(x => x.Items)
            .Where(y => y.ItemType == DrawingDocumentItemType.CommentsThread)
            .OfType<CommentsThreadItem>().ToList();

         var item = page.FirstOrDefault(x => x.CommentId == threadId);
         if (item == null)
            return;

         DrawingItemEditingData drawingItemEditingData = new DrawingItemEditingData()
         {
            UI = ui,
            EditingMode = DrawingItemEditingMode.Creation,
            Item = item,
            ItemType = item.ItemType,
            Renderer = ui.GetPageRenderer(item.Page).GetItemRenderer(item),
            DraggingStartPointOnWindow = selectedWindowPoint,
            RenderItem = selectedRenderItem
         };

         // The thread is marked active and in freehand drawing before editing starts, which also
         // keeps CloseActiveComments from deactivating it.
         item.Active = true;
         item.IsBeingFreehandDrawing = true;
         TryBeginEdit(drawingItemEditingData);
      }

      /// <inheritdoc/>
      public void UpdateCommentsThreads()
      {
         // Without a project for the server document, or with the comments feature unavailable,
         // the page items stay as they are.
         var project = boardDiscoveryService.GetProjectByServerDocument(ui.DxpServerDocument);
         if (project == null || !commentsService.CommentsFeatureAvailable(out string unavailableReason))
            return;

         var commentsThreadItemsFootPrints = ui.Document.Pages.SelectMany(x => x.Items).OfType<CommentsThreadItem>().ToList();
         // get the existing items to reuse as much as possible
         var drawingItemsByThreadId = commentsThreadItemsFootPrints.ToDictionarySafe(thread=>thread.CommentId, thread=>thread, true);

         // Server threads are the reference: local items whose id is missing among them are
         // removed from their pages.
         var commentThreads = commentsService.GetCommentThreads(project.DM_ManagedProjectGUID(), ui.Document).ToList();

         // We need to remove the old comments
         var commentIds = new HashSet<string>(commentThreads.Select(x => x.GetThreadId()));
         foreach (CommentsThreadItem thread in commentsThreadItemsFootPrints)
         {
            if (!commentIds.Contains(thread.CommentId))
            {
               thread.Page.Items.Remove(thread);
            }
         }

         // create new comments and update existing
         foreach (var commentThreadGraphical in commentThreads)
         {
            var threadId = commentThreadGraphical.GetThreadId();
            DrawingDocumentPage page = null;

            // A thread without a local item is created only when its page id matches a page of
            // this document, and only such new items are added at the end; reused items keep their
            // page, and page stays null for them.
            if (drawingItemsByThreadId.TryGetValue(threadId, out var thread) == false)
            {
               // comment not found - need to create a new one
               var pageId = commentsService.GetPageId(commentThreadGraphical);
               page = ui.Document.Pages.FirstOrDefault(x => x.Id.ToString() == pageId);
               if (page == null)
               {
                  // comment on different document page (or maybe even different undetermined page)
                  continue;
               }
               thread = new CommentsThreadItem(ui.Document);
               thread.CommentId = threadId;
               thread.ProjectGuid = project.DM_ManagedProjectGUID();
               thread.Kind = commentThreadGraphical.GetKind();
            }
            commentsService.SetCoordinates(thread, commentThreadGraphical);
            string lwTaskHrid;
            // The text is the value from TryGetLwTaskHrid when both task lookups succeed,
            // otherwise the thread number.
            thread.Text = commentsService.TryGetLwTaskId(commentThreadGraphical, out unavailableReason) && commentsService.TryGetLwTaskHrid(commentThreadGraphical, out lwTaskHrid) ?
                             lwTaskHrid :
                             commentThreadGraphical.GetNumber();
            // The host declares no status values (GetStatus is a raw int); a resolved thread is a
            // closed one.
            thread.Resolved = commentThreadGraphical.GetIsClosed();
            AssignFreehandDrawing(commentThreadGraphical, thread);

            if(page != null)
            {
               page.Items.Add(thread);
            }
         }
         // Server threads without a document id get this document's id afterwards.
         UpgradeDocumentReferenceIfPossibleBackground(commentThreads);
      }

      /// <summary>
      /// Sets threads document id if not set, i.e. major upgrade 
      /// </summary>
      private void UpgradeDocumentReferenceIfPossibleBackground(List<ICommentThreadGraphical> documents)
      {
         // Returns early when there are no threads, no document id or nothing to upgrade. The ids
         // are set on the thread objects on the calling thread, and only the server updates run in
         // a background task.
         if (documents.Count == 0)
            return;

         var docReference = ui.Document.GetDocumentId(false);
         if (string.IsNullOrEmpty(docReference))
            return;

         var threadsToUpgrade = documents.Where(thread => string.IsNullOrEmpty(thread.GetDocumentUniqueId())).ToList();
         if (threadsToUpgrade.Count == 0)
            return;

         foreach (var thread in threadsToUpgrade)
         {
            thread.SetDocumentUniqueId(docReference);
         }

         //Saving thread should not be done in UI thread to avoid UI thread blocking
         Task.Run(()=>
         {
            foreach (var thread in threadsToUpgrade)
            {
               commentsService.UpdateThreadOnServer(thread);
            }
         });
      }

      /// <inheritdoc/>
      public void ClearCommentThreads()
      {
         // Items are collected into a list first because removing them from the page collections
         // during the query would change the collections being enumerated.
         var toDelete = ui.Document.Pages.SelectMany(x => x.Items).Where(y => y.ItemType == DrawingDocumentItemType.CommentsThread).ToList();
         foreach (var docItem in toDelete)
         {
            docItem.Page.Items.Remove(docItem);
         }
      }

      /// <inheritdoc/>
      public void SetActiveCommentThread(string threadId, bool showPopup)
      {
         // Without a project nothing happens; otherwise any open popup and active thread are
         // closed before the new one is shown.
         var project = boardDiscoveryService.GetProjectByServerDocument(ui.DxpServerDocument);
         if (project == null)
            return;

         var existingThread = ui.Document.Pages.SelectMany(x => x.Items).Where(y => y.ItemType == DrawingDocumentItemType.CommentsThread).OfType<CommentsThreadItem>()
                              .FirstOrDefault(x => x.CommentId == threadId);

         CloseActiveComments();

         // A known thread is brought into view and its popup placed at its screen location,
         // truncated to integers; an unknown id still gets a popup, centred on the visible
         // content.
         if (existingThread != null)
         {
            ui.BringToView(existingThread); // pan to document

            var page = ui.GetPageRenderer(existingThread.Page);
            var pointOnScreen = page.PointOnPageToCanvas(existingThread.Location);
            var globalLocation = ui.ToUndpi(page.CanvasPointToScreenPoint(pointOnScreen).ToVector());

            existingThread.Active = true;
            commentsService.ShowCommentPopup(project.DM_ManagedProjectGUID(), existingThread.CommentId, (int)globalLocation.X, (int)globalLocation.Y);
         }
         else
         {

            var pageBounds = ui.GetVisibleContentRect();
            var visibleContent = new Vector(pageBounds.Left + pageBounds.Width / 2, pageBounds.Top + pageBounds.Height / 2);


            var globalLocation = ui.ToUndpi(ui.ToScreenPosition(visibleContent));

            commentsService.ShowCommentPopup(project.DM_ManagedProjectGUID(), threadId, (int)globalLocation.X, (int)globalLocation.Y);
         }
      }

      /// <inheritdoc/>
      public void SetActiveCommentThreadAt(string threadId, int popupX, int popupY)
      {
         // The thread must exist before anything is closed; the popup uses the given coordinates
         // without conversion, after panning the thread into view.
         var existingThread = ui.Document.Pages.SelectMany(x => x.Items).Where(y => y.ItemType == DrawingDocumentItemType.CommentsThread).OfType<CommentsThreadItem>()
                              .FirstOrDefault(x => x.CommentId == threadId);

         if (null == existingThread)
            return;

         CloseActiveComments();

         ui.BringToView(existingThread); // pan to document

         var project = boardDiscoveryService.GetProjectByServerDocument(ui.DxpServerDocument);
         if (project == null)
            return;

         existingThread.Active = true;
         commentsService.ShowCommentPopup(project.DM_ManagedProjectGUID(), existingThread.CommentId, popupX, popupY);
      }

      /// <summary>
      /// Converts freehand drawing points from a thread item to freehand drawing points associated
      /// to a Comment item
      /// </summary>
      /// <param name="thread"></param>
      /// <param name="drawingItem"></param>
      private void AssignFreehandDrawing(ICommentThreadGraphical thread, CommentsThreadItem drawingItem)
      {
         // Every polyline drawing item with vertices becomes one freehand line: each vertex goes
         // through FromServiceCoords and is appended, then the line is ended. Other drawing items
         // and empty polylines add nothing.
         var drawingItemCount = thread.GetDrawingItemCount();
         for (int indx = 0; indx < drawingItemCount; indx++)
         {
            var polyline = thread.GetDrawingItem(indx) as IPolylineDrawingItem;
            if (polyline != null)
            {
               int verticesCount = polyline.GetVerticesCount();
               if (verticesCount != 0)
               {
                  for (int vertexIndex = 0; vertexIndex < verticesCount; vertexIndex++)
                  {
                     DXP.Point point = polyline.GetVertex(vertexIndex);
                     var screenPoint = commentsService.FromServiceCoords(point.X, point.Y);
                     drawingItem.AppendFreehandPoint(screenPoint);
                  }
                  drawingItem.StopFreehandDrawingLine();
               }
            }
         }
      }

      #endregion //IDrawingDocumentCommentsOperations Members
   }
}
