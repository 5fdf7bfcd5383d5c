using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using DXPKeys = System.Windows.Forms.Keys;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Base of the drawing item editors. An editor is begun with DrawingItemEditingData; for its
    /// editing mode (creation, selected items editing, control point drag, object drag) it makes a
    /// CustomEditingModeHandler, which gets the mouse and key input. Property changes made while
    /// editing are kept as original/new values and applied at the end as undoable property change
    /// commands.
    /// </summary>
    public abstract class DrawingItemEditorBase : IDrawingItemEditor
    {
        private readonly Dictionary<string, object> originalPropValues = new Dictionary<string, object>();
        private readonly Dictionary<string, object> newPropValues = new Dictionary<string, object>();
        private CustomEditingModeHandler handler;
        private bool cursorOverridden;

        [Import]
        private IComponentCompositionService componentCompositionService = null;

        [Import]
        private ICommandsService commandsService = null;

        [Import]
        private IBoardDiscoveryService boardDiscoveryService = null;

        [Import]
        private IBoardDataRetrievalUiService boardDataRetrievalUiService = null;

        /// <summary>
        /// A parameter of an editing command ("Name=Value" in the command's parameters).
        /// </summary>
        public class EditingParameter
        {
            public EditingParameter(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; }
            public string Value { get; }
        }

        public event EventHandler<DrawingItemEditingEndedEventArgs> EditEnded;
        public event ItemMovedEventHandler OnItemMovedTo;

        /// <summary>
        /// The kind of item the editor edits; editors that pick their items in CanEdit (several kinds,
        /// one editing mode) take the kind of the item being edited.
        /// </summary>
        public virtual DrawingDocumentItemType ItemType => EditingData?.ItemType ?? default;

        public DrawingItemEditingData EditingData { get; protected set; }

        /// <summary>
        /// The snap providers of the document being edited.
        /// </summary>
        public ISnapProviderContainer SnapProviderContainer => EditingData?.UI?.Editing?.SnapProviderContainer;

        public virtual DrawingDocumentItem Item => EditingData?.Item;

        public bool IsActive { get; private set; }

        public bool HasCreationStarted { get; set; }

        public virtual bool RepeatCreationAfterThisFinishes { get; set; }

        public GroupDragSynchronizer DragSynchronizer { get; set; }

        /// <summary>
        /// The snap manager of the document being edited (each document's editing makes its own; the
        /// container exports none).
        /// </summary>
        public ISnapManager SnapManager => EditingData?.UI?.Editing?.SnapManager;

        public IBoardDiscoveryService BoardDiscoveryService => boardDiscoveryService;

        protected ICommandsService CommandsService => commandsService;

        protected IComponentCompositionService ComponentCompositionService => componentCompositionService;

        public virtual bool SnappedMoving => false;

        public bool IsHarness => EditingData?.UI?.Document?.DocumentKind is DrawingDocumentKind.HarnessDocument or DrawingDocumentKind.HarnessDocumentTemplate;

        public virtual bool DocumentDeactivationStopsEditing { get; set; } = true;
        public virtual bool EscapePressStopsEditing => true;
        public virtual bool RightMouseClickStopsEditing => true;
        public virtual bool NeedsMouseCapture => handler?.NeedsMouseCapture ?? true;
        public virtual bool NeedGridCursor => true;
        public virtual bool ApplyChangesWhenRightMouseClick => false;
        public virtual bool NeedDragItemOnMouseMove => true;
        /// <summary>
        /// Whether a new item's board data is fetched when it is created (editors whose items take
        /// their data later turn it off).
        /// </summary>
        public virtual bool RetrieveDataOnCreation => true;
        /// <summary>
        /// Whether the item's board data is fetched again when editing ends (not cancelled); off
        /// unless an editor (or its handler, e.g. a section view taking the clicked view's scale)
        /// turns it on.
        /// </summary>
        public virtual bool RetrieveDataOnEndEdit { get; set; }
        public virtual int Priority => 0;

        /// <summary>
        /// The snap filters used while the item is moved: they ask this editor's filters about the
        /// item being edited.
        /// </summary>
        public virtual ISnapFilters MovingSnapFilters => new EditorSnapFilters(this);

        public virtual bool CanEdit(DrawingItemEditingData data)
        {
            return data.ItemType == ItemType;
        }

        public virtual bool CanEditMultiple(DrawingItemEditingData[] data)
        {
            return false;
        }

        /// <summary>
        /// Asks the editing mode's handler, made for the data (editors and handlers read it).
        /// </summary>
        public virtual bool CanStartEditing(DrawingItemEditingData data)
        {
            EditingData = data;
            var modeHandler = GetEditingModeHandler(data.EditingMode);
            modeHandler?.Init(this, componentCompositionService);
            return modeHandler == null || modeHandler.CanStartEditing(data);
        }

        public virtual DrawingDocumentItem CreateNewItem()
        {
            return null;
        }

        public virtual void InitializeNewItem()
        {
        }

        /// <summary>
        /// Fetches the board data the item shows from the document's source board (as paste does);
        /// false (no board, or the fetch failed) stops a creation. Items that show no board data
        /// need no fetch.
        /// </summary>
        public virtual bool RetrieveItemData(DrawingDocumentItem item)
        {
            var boardName = boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(EditingData.UI.Document);
            return boardDataRetrievalUiService.RetrieveBoardInformationForItem(EditingData.UI, boardName, item);
        }

        public virtual void OnBeginEdit(DrawingItemEditingData data)
        {
            EditingData = data;
            IsActive = true;
            HasCreationStarted = false;
            RepeatCreationAfterThisFinishes = false;
            ClearPropChangesData();
            handler = null;

            OnBeginEditImpl();
        }

        public virtual void OnBeginEditMultiple(DrawingItemEditingData[] data)
        {
        }

        /// <summary>
        /// Begins the editing mode's handler, which then gets the input; editors that edit on their
        /// own override this (and OnEndEditImpl) and have none.
        /// </summary>
        public virtual void OnBeginEditImpl()
        {
            handler = GetEditingModeHandler(EditingData.EditingMode);
            handler?.Init(this, componentCompositionService);
            if (handler != null && !handler.OnBeginEditImpl())
            {
                OnEndEdit(true);
            }
        }

        public void OnEndEdit(bool cancel)
        {
            if (!IsActive)
            {
                return;
            }

            IsActive = false;
            EndCursor();
            OnEndEditImpl(cancel);
            handler = null;
        }

        /// <summary>
        /// Ends the handler (a new item is added, a drag applied), fetches the item's board data
        /// again when RetrieveDataOnEndEdit asks for it, and tells that editing ended.
        /// </summary>
        protected virtual void OnEndEditImpl(bool cancel)
        {
            handler?.OnEndEditImpl(cancel);
            if (!cancel && RetrieveDataOnEndEdit && Item != null)
            {
                RetrieveItemData(Item);
            }

            CallEditEnded(cancel);
        }

        protected virtual void CallEditEnded(bool cancel)
        {
            EditEnded?.Invoke(this, new DrawingItemEditingEndedEventArgs(EditingData, cancel));
        }

        public virtual void OnDocumentDeactivated()
        {
            if (DocumentDeactivationStopsEditing)
            {
                OnEndEdit(true);
            }
        }

        public virtual bool OnLeftMouseButtonDown(Point cursorLocationInWindow) => handler?.OnLeftMouseButtonDown(cursorLocationInWindow) ?? false;

        public virtual bool OnRightMouseButtonDown(Point cursorLocationInWindow) => handler?.OnRightMouseButtonDown(cursorLocationInWindow) ?? false;

        public virtual bool OnLeftMouseButtonUp(Point cursorLocationInWindow) => handler?.OnLeftMouseButtonUp(cursorLocationInWindow) ?? false;

        public virtual bool OnMouseMove(Point cursorLocationInWindow) => handler?.OnMouseMove(cursorLocationInWindow) ?? false;

        public virtual bool OnMouseWheel(int delta, Point cursorLocationInWindow) => handler?.OnMouseWheel(delta, cursorLocationInWindow) ?? false;

        public bool OnKeyDown(Key key, DXPKeys modifiers, Point cursorLocationInWindow)
        {
            return (handler?.OnKeyDown(key, modifiers, cursorLocationInWindow) ?? false) || OnKeyDown(key, cursorLocationInWindow);
        }

        public virtual bool OnKeyDown(Key key, Point cursorLocationInWindow) => false;

        public virtual bool OnKeyUp(Key key, DXPKeys modifiers, Point cursorLocationInWindow) => handler?.OnKeyUp(key, modifiers, cursorLocationInWindow) ?? false;

        public virtual bool HasSnapPointsAround(DrawingHitTestResult hitTestResult) => false;

        public void MoveItemTo(Vector offset)
        {
            handler?.MoveItemTo(offset);
        }

        public void RaiseItemMovedToEvent(Vector offset)
        {
            OnItemMovedTo?.Invoke(this, new ItemMovedEventArgs(offset));
        }

        /// <summary>
        /// Passes command parameters ("Name=Value|Name=Value") to the current editing mode.
        /// </summary>
        public void SetEditingDataParameters(string parameters)
        {
            if (EditingData != null)
            {
                EditingData.Parameters = parameters;
            }

            if (handler == null || string.IsNullOrEmpty(parameters))
            {
                return;
            }

            foreach (var pair in parameters.Split('|'))
            {
                var index = pair.IndexOf('=');
                if (index > 0)
                {
                    handler.ApplyCustomParameter(new EditingParameter(pair.Substring(0, index).Trim(), pair.Substring(index + 1).Trim()));
                }
            }
        }

        /// <summary>
        /// The handlers of each mode: placing a new item (CreateNewItem), editing the selected items'
        /// parts through the document's editor manager, dragging a control point, dragging the item.
        /// </summary>
        protected virtual CustomEditingModeHandler CreationGetEditingModeHandler() => new CreationEditingModeHandler();
        protected virtual CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler() => new SelectedItemsEditingModeHandler();
        protected virtual CustomEditingModeHandler ControlPointDragGetEditingModeHandler() => new ConrtolPointDragEditingModeHandler();
        protected virtual CustomEditingModeHandler ObjectDragGetEditingModeHandler() => new ObjectDragEditingModeHandler();

        private CustomEditingModeHandler GetEditingModeHandler(DrawingItemEditingMode mode)
        {
            switch (mode)
            {
                case DrawingItemEditingMode.Creation: return CreationGetEditingModeHandler();
                case DrawingItemEditingMode.SelectedItemsEditing: return SelectedItemsEditingGetEditingModeHandler();
                case DrawingItemEditingMode.ControlPointDrag: return ControlPointDragGetEditingModeHandler();
                case DrawingItemEditingMode.ObjectDrag: return ObjectDragGetEditingModeHandler();
                default: return null;
            }
        }

        #region Snap filters

        internal virtual bool ProviderFilter(DrawingDocumentItem item, ISnapProvider snapProvider) => true;

        protected virtual bool ItemFilter(DrawingDocumentItem item, ISnapProvider snapProvider, DrawingDocumentItem drawingDocumentItem) => drawingDocumentItem != item;

        /// <summary>
        /// Whether the document's snap options allow snapping to points of this designation (the mapping
        /// the snap filters use): vertices, line centers, circle centers and component references each have
        /// an option; other designations are always allowed.
        /// </summary>
        public static bool IsSnapDesignationEnabled(DrawingDocumentOptions options, DrawingSnapDesignation designation)
        {
            switch (designation)
            {
                case DrawingSnapDesignation.None:
                    return options.SnapToVertices;
                case DrawingSnapDesignation.LineCenter:
                    return options.SnapToLineCenters;
                case DrawingSnapDesignation.CircleCenter:
                    return options.SnapToCircleCenters;
                case DrawingSnapDesignation.ComponentReference:
                    return options.SnapToComponentReferences;
                default:
                    return true;
            }
        }

        public virtual bool SnapPrimitiveFilter(DrawingDocumentItem item, ISnapProvider snapProvider, DrawingDocumentItem drawingDocumentItem, DrawingSnapPrimitive snapPrimitive) => true;

        private class EditorSnapFilters : ISnapFilters
        {
            private readonly DrawingItemEditorBase editor;

            public EditorSnapFilters(DrawingItemEditorBase editor)
            {
                this.editor = editor;
            }

            public bool ProviderFilter(ISnapProvider provider) => editor.ProviderFilter(editor.Item, provider);

            public bool ItemFilter(ISnapProvider provider, DrawingDocumentItem item) => editor.ItemFilter(editor.Item, provider, item);

            public bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive) => editor.SnapPrimitiveFilter(editor.Item, provider, item, snapPrimitive);

            public int SnapPriority(DrawingSnapPrimitive snapPrimitive) => 0;

            public bool HasSnapPriority() => false;
        }

        #endregion

        #region Property changes

        /// <summary>
        /// Sets a property of the edited item at once (for feedback), remembering its value from
        /// before the edit and the new one.
        /// </summary>
        public void SetItemProperty(string name, object value)
        {
            var property = Item.GetType().GetProperty(name);
            if (!originalPropValues.ContainsKey(name))
            {
                originalPropValues[name] = property.GetValue(Item);
            }

            newPropValues[name] = value;
            property.SetValue(Item, value);
        }

        /// <summary>
        /// Puts the values from before the edit back on the item; the new values are kept.
        /// </summary>
        public void RestoreOriginalPropValues()
        {
            foreach (var pair in originalPropValues)
            {
                Item.GetType().GetProperty(pair.Key).SetValue(Item, pair.Value);
            }
        }

        /// <summary>
        /// Applies the new values as undoable property change commands, in one transaction.
        /// </summary>
        public void ApplyNewItemProperties()
        {
            if (newPropValues.Count == 0)
            {
                return;
            }

            var item = Item;
            var changes = new List<KeyValuePair<string, object>>(newPropValues);
            Action apply = () =>
            {
                foreach (var change in changes)
                {
                    commandsService.Execute(new ObjectPropertyChangeCommand { Object = item, PropertyName = change.Key, Value = change.Value });
                }
            };

            if (commandsService.IsInMultiCommandTransaction)
            {
                apply();
            }
            else
            {
                commandsService.DoInMultyCommandTransaction(apply);
            }
        }

        public T GetOriginalPropValue<T>(string name)
        {
            return originalPropValues.TryGetValue(name, out var value) ? (T)value : (T)Item.GetType().GetProperty(name).GetValue(Item);
        }

        public T GetNewPropValue<T>(string name)
        {
            return newPropValues.TryGetValue(name, out var value) ? (T)value : (T)Item.GetType().GetProperty(name).GetValue(Item);
        }

        public bool HasChangedProperties() => newPropValues.Count > 0;

        public void ClearPropChangesData()
        {
            originalPropValues.Clear();
            newPropValues.Clear();
        }

        #endregion

        #region Cursor

        protected virtual bool NeedOverrideCursor(out Cursor editingCursor)
        {
            editingCursor = null;
            return false;
        }

        public void BeginCursor()
        {
            if (NeedOverrideCursor(out var cursor))
            {
                Mouse.OverrideCursor = cursor;
                cursorOverridden = true;
            }
        }

        public void EndCursor()
        {
            if (cursorOverridden)
            {
                Mouse.OverrideCursor = null;
                cursorOverridden = false;
            }
        }

        #endregion
    }
}
