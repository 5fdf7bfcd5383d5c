/*
 * Editor for board views, drill tables, bills of materials, legends, notes and tables while they
 * are dragged or edited as a selection. It forwards the editing work to an EditorManager, which
 * receives the imported EditorProvider. CanEdit filters by editing mode and item type, then asks
 * the manager, passing the render item found under the drag start point or, for selection editing,
 * the first selected element. Mouse moves and key presses go to the manager, and releasing the
 * left button ends the edit, cancelled when released off the item's page. The manager can also ask
 * for an end through EndRequest, and a counter stops that request from re-entering the end
 * sequence while it runs.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items
{
    using System;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;
    using Contracts;
    using Extensions;
    using Interfaces.Data.Document.Page.Items;
    using Model.Graphics;
    using View.ItemRenderers;
    using View.ItemRenderers.Editors;

    [Export(typeof(IDrawingItemEditor))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    // ReSharper disable once UnusedMember.Global
    internal class ElementItemEditor : DrawingItemEditorBase
    {
        private EditorManager manager;

        private EditorProvider editorProvider;

        /// <summary>
        /// Set around the end sequence through CounterLogic. Manager_EndRequest ignores requests
        /// while IsCounting is true, so an EndRequest raised during EndEditing or CallEditEnded
        /// does not call OnEndEditImpl again.
        /// </summary>
        private Counter endCallCounter = new Counter();

        public ElementItemEditor()
        {
            // Assigned through the property so that the EndRequest handler is attached.
            this.Manager = new EditorManager();
        }

        public EditorManager Manager
        {
            get
            {
                return this.manager;
            }
            // Moves the EndRequest subscription from the old manager to the new one. Assigning the
            // same instance does nothing, and assigning null leaves no subscription.
            set
            {
                if (this.manager == value)
                {
                    return;
                }

                if (this.manager != null)
                {
                    this.manager.EndRequest -= Manager_EndRequest;
                }

                this.manager = value;

                if (this.manager != null)
                {
                    this.manager.EndRequest += Manager_EndRequest;
                }
            }
        }

        [Import]
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public EditorProvider EditorProvider
        {
            get
            {
                return this.editorProvider;
            }
            // The provider is handed to whichever manager is set at the time of assignment.
            set
            {
                if (this.editorProvider == value)
                {
                    return;
                }
                this.editorProvider = value;
                this.Manager.EditorProvider = this.editorProvider;
            }
        }

        public override bool CanEdit(DrawingItemEditingData data)
        {
            // Only ObjectDrag and SelectedItemsEditing pass; every other mode is rejected before
            // the item type is checked.
            if (data.EditingMode != DrawingItemEditingMode.ObjectDrag && data.EditingMode != DrawingItemEditingMode.SelectedItemsEditing) return false;

            if (data.ItemType != DrawingDocumentItemType.BoardAssemblyView &&
                data.ItemType != DrawingDocumentItemType.BoardProjectionView &&
                data.ItemType != DrawingDocumentItemType.BoardFabricationView &&
                data.ItemType != DrawingDocumentItemType.BoardSectionView &&
                data.ItemType != DrawingDocumentItemType.BoardDetailView &&
                data.ItemType != DrawingDocumentItemType.BoardDrillView &&
                data.ItemType != DrawingDocumentItemType.DrillTable &&
                data.ItemType != DrawingDocumentItemType.BillOfMaterials &&
                data.ItemType != DrawingDocumentItemType.LayerStackLegend &&
                data.ItemType != DrawingDocumentItemType.Note &&
                data.ItemType != DrawingDocumentItemType.Table) return false;


            // The final decision rests with the manager, given the editing data and the render
            // item found for the mode, which may be null.
            var renderItemUnderCursor_CanEdit = GetRenderItem(data);
            return this.Manager.CanEdit(new CanEditParameters(data, renderItemUnderCursor_CanEdit));

        }

        /// <summary>
        /// For selection editing, the first element in ElementItemsSelector supplies its render
        /// item through the page renderer. For object or control-point drags, the render item comes
        /// from hit-testing the drag start point and is null when nothing was hit. Any other mode
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static IRenderItem GetRenderItem(DrawingItemEditingData data)
        {
            IRenderItem renderItemUnderCursor_CanEdit = null;

            switch (data.EditingMode)
            {
                case DrawingItemEditingMode.SelectedItemsEditing:
                {
                    var element = data.UI.Editing.SelectionManager.ElementItemsSelector.FirstOrDefault();
                    if (element != null)
                    {
                        renderItemUnderCursor_CanEdit = element.GetRenderItem(page => data.UI.GetPageRenderer(page));
                    }
                }
                    break;

                case DrawingItemEditingMode.ObjectDrag:
                case DrawingItemEditingMode.ControlPointDrag:
                    renderItemUnderCursor_CanEdit = data.UI.HitTest(data.MouseDraggingStartPointOnWindow, DrawingHitTestOptions.None).RenderItemHitTestResult?.RenderItem;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return renderItemUnderCursor_CanEdit;
        }

        public override DrawingDocumentItem Item => this.EditingData.Renderer.DrawingItem;

        public override void OnBeginEditImpl()
        {
            // The manager gets the hit test of the drag start point, the render item for the
            // current mode and the SnapManager used for snapping during the edit.
            var hitResult = this.EditingData.UI.HitTest(this.EditingData.MouseDraggingStartPointOnWindow, DrawingHitTestOptions.None);
            var renderItemUnderCursor_OnBeginEdit = GetRenderItem(this.EditingData);
            this.Manager.BeginEditing(new BeginEditParameters(this.EditingData, this.SnapManager, hitResult, renderItemUnderCursor_OnBeginEdit));
        }

        protected override void OnEndEditImpl(bool cancel)
        {
            // Returns early when EditingData is null, so an end request arriving without editing
            // data does nothing.
            if (this.EditingData == null)
            {
                return;
            }

            // Both the manager's EndEditing and CallEditEnded run inside the counter block, so
            // EndRequest events they raise are ignored. EndCursor runs after the block has closed.
            using (new CounterLogic(this.endCallCounter))
            {
                this.Manager.EndEditing(new EndEditParameters(cancel));
                CallEditEnded(cancel);
            }

            EndCursor();
        }

        /// <summary>
        /// Handles the manager's own request to finish, using its ForceCancel as the cancel flag.
        /// </summary>
        private void Manager_EndRequest(EditorManager obj, IEndEditParameters parameters)
        {
            if (!this.endCallCounter.IsCounting)
            {
                OnEndEditImpl(parameters.ForceCancel);
            }
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            var hitResult = this.EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
            // Every move is reported with MouseButtons.Left, together with a fresh hit test at the
            // cursor.
            return this.Manager.OnMouseAction(new MouseParameters(MouseEvent.Move, cursorLocationInWindow.ToVector(), MouseButtons.Left, this.SnapManager, hitResult));
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            // A new left press during this edit ends it as cancelled and returns false.
            OnEndEdit(true);
            return false;
        }

        public override bool OnKeyDown(Key key, Point cursorLocationInWindow)
        {
            return this.Manager.OnKeyAction(new KeysParameters(key, true));
        }

        public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
        {
            // Uses a PagesOnly hit test. Releasing outside any page, or on a page other than the
            // edited item's page, cancels the edit, while releasing on the same page commits it.
            var hitResult = this.EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
            if (hitResult.Page == null || hitResult.Page != this.EditingData.Renderer.DrawingItem.Page)
            {
                OnEndEdit(true);
                return false;
            }
            OnEndEdit(false);
            return false;
        }

        public override bool NeedGridCursor => false;

        public override bool RightMouseClickStopsEditing => true;

        public override int Priority => -100; // слишком большой приоритет прервет создание всего, что угодно

        public override bool RepeatCreationAfterThisFinishes => false;
    }
}
