/*
 * Provides interactive editing for board section views and callouts on a PCB drawing page.
 * BoardSectionViewEditor is the exported item editor. It hands out BoardSectionViewCreator while a
 * section view is being created and BoardSectionSelectedItemsEditor while an existing one is
 * edited. Both map a cursor point into the source board view's content and write the cutting-line
 * and display offsets onto the section view. The creator walks three stages in order: pick a top
 * or bottom source view and place the cutting line, choose the view direction, then place the
 * view; the selected-items editor runs a press, drag and release cycle that commits through one
 * command. CalloutControlPointDragEditor rewrites callout target anchors, the leader and
 * per-source reference ratios while their control points are dragged.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    internal class BoardSectionSelectedItemsEditor : Melnotro.Designer.PcbDrawing.Implementation.Editing.CustomEditingModeHandler
    {
        /// <summary>
        /// Casts Item directly, so an Item that is not a SectionViewBase throws
        /// InvalidCastException on first access rather than yielding null.
        /// </summary>
        private Melnotro.Designer.PcbDrawing.Contracts.SectionViewBase View
        {
            get
            {
                return ((Melnotro.Designer.PcbDrawing.Contracts.SectionViewBase)(this.Item));
            }
        }
        
        /// <summary>
        /// Ends editing from outside this handler's own mouse-up commit. On cancel the original
        /// property values come back through CancelEditing. In every case the temporary-invalid
        /// flag is cleared and the renderer reference is dropped, so no later mouse move continues
        /// the old drag.
        /// </summary>
        public override void OnEndEditImpl(bool cancel)
        {
            if (cancel)
            {
                this.CancelEditing();
            }
            this.View.IsTemporaryInvalid = false;
            this.sourceAssemblyViewRenderer = null;
        }
        
        /// <summary>
        /// Writes the property that matches the drag mode from a page point. It returns false only
        /// when the cutting line can't be placed, because the cursor missed the source content or
        /// lies outside the section bounds; the old offset then stays. The two display offsets
        /// always succeed because their getters fall back to 0. TogglePositioningMode relies on the
        /// false result to recentre the line.
        /// </summary>
        private bool UpdateDraggingPosition(BoardSectionSelectedItemsEditor.DraggingMode draggingMode, System.Windows.Point pointOnPage)
        {
            if ((draggingMode == BoardSectionSelectedItemsEditor.DraggingMode.CuttingLineOffset))
            {
                System.Nullable<double> offset = this.GetCuttingLineOffset(pointOnPage);
                if ((offset == null))
                {
                    return false;
                }
                this.View.CuttingLineOffset = offset.Value;
                return true;
            }
            else
            {
                if ((draggingMode == BoardSectionSelectedItemsEditor.DraggingMode.DisplayStartPointOffset))
                {
                    this.View.DisplayStartPointOffset = this.GetDisplayStartPointOffset(pointOnPage);
                    return true;
                }
            }
            if ((draggingMode == BoardSectionSelectedItemsEditor.DraggingMode.DisplayEndPointOffset))
            {
                this.View.DisplayEndPointOffset = this.GetDisplayEndPointOffset(pointOnPage);
                return true;
            }
            // Reached only for a value outside the three DraggingMode members.
            throw new System.Exception();
        }
        
        /// <summary>
        /// Pulls the cutting line back to the middle of the section bounds on the active axis when
        /// it lies outside them. A line inside the bounds or exactly on an edge is left alone.
        /// Example: in horizontal mode, bounds with Left 10 and Width 100 give Right 110 and a
        /// middle of 60, so an offset of 150 becomes 60 while 110 stays. Neither branch runs for a
        /// positioning mode other than Horizontal or Vertical.
        /// </summary>
        private void ResetCuttingLineOffsetToBoardMiddle()
        {
            System.Windows.Rect bounds = ((Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource)(this.View.SourceView)).GetSectionBounds();
            if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal))
            {
                double xmiddle = (bounds.Left + (bounds.Width / 2));
                if ((this.View.CuttingLineOffset > bounds.Right))
                {
                    this.View.CuttingLineOffset = xmiddle;
                }
                if ((this.View.CuttingLineOffset < bounds.Left))
                {
                    this.View.CuttingLineOffset = xmiddle;
                }
            }
            else
            {
                if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical))
                {
                    double ymiddle = (bounds.Top + (bounds.Height / 2));
                    if ((this.View.CuttingLineOffset < bounds.Top))
                    {
                        this.View.CuttingLineOffset = ymiddle;
                    }
                    if ((this.View.CuttingLineOffset > bounds.Bottom))
                    {
                        this.View.CuttingLineOffset = ymiddle;
                    }
                }
            }
        }
        
        /// <summary>
        /// Converts the page point into the source view's content coordinates through the renderer
        /// captured at mouse-down. It then takes X for a horizontal cutting line and Y for a
        /// vertical one. Null means the point hit no content or fell outside the section bounds. A
        /// point inside the bounds with any other positioning mode throws.
        /// </summary>
        private System.Nullable<double> GetCuttingLineOffset(System.Windows.Point pointOnPage)
        {
            Melnotro.Designer.PcbDrawing.Contracts.DrawingItemContentHitTestResult contentHitTest = this.sourceAssemblyViewRenderer.ContentHitTest(pointOnPage);
            if ((contentHitTest == null))
            {
                return null;
            }
            System.Windows.Point hitTestPoint = contentHitTest.ContentPoint;
            System.Windows.Rect bounds = ((Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource)(this.View.SourceView)).GetSectionBounds();
            if (bounds.Contains(hitTestPoint))
            {
                if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal))
                {
                    return hitTestPoint.X;
                }
                else
                {
                    if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical))
                    {
                        return hitTestPoint.Y;
                    }
                }
            }
            else
            {
                return null;
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Measures how far the cursor lies from the start edge of the section bounds, capped so at
        /// least MinimumSectionLength remains before the end offset. In horizontal mode the start
        /// edge is Bottom and the distance runs upward in Y; in vertical mode it is Left and the
        /// distance runs in X. Example: horizontal, Top 0, Height 100 and end offset 30 give a cap
        /// of 100 - 30 - 10 = 60, so a hit at Y 20 yields 80, clamped to 60. Misses and points
        /// outside the bounds return 0, and the caller writes that 0 onto the view.
        /// </summary>
        private double GetDisplayStartPointOffset(System.Windows.Point pointOnPage)
        {
            Melnotro.Designer.PcbDrawing.Contracts.DrawingItemContentHitTestResult contentHitTest = this.sourceAssemblyViewRenderer.ContentHitTest(pointOnPage);
            if ((contentHitTest == null))
            {
                return 0;
            }
            System.Windows.Point hitTestPoint = contentHitTest.ContentPoint;
            System.Windows.Rect bounds = ((Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource)(this.View.SourceView)).GetSectionBounds();
            if (!bounds.Contains(hitTestPoint))
            {
                return 0;
            }
            double offset;
            double endOffsetMax;
            if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal))
            {
                endOffsetMax = ((bounds.Height - this.View.DisplayEndPointOffset) - BoardSectionSelectedItemsEditor.MinimumSectionLength);
                offset = (bounds.Bottom - hitTestPoint.Y);
            }
            else
            {
                if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical))
                {
                    endOffsetMax = ((bounds.Width - this.View.DisplayEndPointOffset) - BoardSectionSelectedItemsEditor.MinimumSectionLength);
                    offset = (hitTestPoint.X - bounds.Left);
                }
                else
                {
                    throw new System.Exception();
                }
            }
            // Only the upper end is clamped. A point inside the bounds always yields a
            // non-negative distance, but the cap itself goes negative once the end offset exceeds
            // the height or width minus 10.
            if ((offset > endOffsetMax))
            {
                offset = endOffsetMax;
            }
            return offset;
        }
        
        /// <summary>
        /// Mirrors GetDisplayStartPointOffset but measures from the opposite edge: from Top
        /// downward in horizontal mode and from Right leftward in vertical mode. The cap keeps
        /// MinimumSectionLength after the current start offset. Example: vertical, Left 0, Width
        /// 200 and start offset 50 give a cap of 200 - 50 - 10 = 140; a hit at X 40 yields 200 - 40
        /// = 160, clamped to 140.
        /// </summary>
        private double GetDisplayEndPointOffset(System.Windows.Point pointOnPage)
        {
            Melnotro.Designer.PcbDrawing.Contracts.DrawingItemContentHitTestResult contentHitTest = this.sourceAssemblyViewRenderer.ContentHitTest(pointOnPage);
            if ((contentHitTest == null))
            {
                return 0;
            }
            System.Windows.Point hitTestPoint = contentHitTest.ContentPoint;
            System.Windows.Rect bounds = ((Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource)(this.View.SourceView)).GetSectionBounds();
            if (!bounds.Contains(hitTestPoint))
            {
                return 0;
            }
            double offset;
            double startOffsetMax;
            if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal))
            {
                startOffsetMax = ((bounds.Height - this.View.DisplayStartPointOffset) - BoardSectionSelectedItemsEditor.MinimumSectionLength);
                offset = (hitTestPoint.Y - bounds.Top);
            }
            else
            {
                if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical))
                {
                    startOffsetMax = ((bounds.Width - this.View.DisplayStartPointOffset) - BoardSectionSelectedItemsEditor.MinimumSectionLength);
                    offset = (bounds.Right - hitTestPoint.X);
                }
                else
                {
                    throw new System.Exception();
                }
            }
            if ((offset > startOffsetMax))
            {
                offset = startOffsetMax;
            }
            return offset;
        }
        
        /// <summary>
        /// Decides what a press would drag. Control-point snapping is enabled only inside the using
        /// block, and the snap query includes board view overlays so the section overlay drawn on
        /// the source view can be hit. Null means there is no overlay under the cursor or it
        /// belongs to another drawing item. A snap onto control point 0 or 1 selects the start or
        /// end display offset; any snap that is not a control-point result, or none, selects the
        /// cutting line itself.
        /// </summary>
        private BoardSectionSelectedItemsEditor.DraggingInfo GetDraggingMode(System.Windows.Point cursorLocationInWindow)
        {
            using (Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapManagerExtension.GetControlPointsEnableController(this.Editor.SnapProviderContainer))
            {
                Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapManagerPositionResult pos = this.SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestOptions.IncludeBoardViewOverlays, this.GetMovingSnapFilters(null));
                Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestResult hitTestResult = pos.HitTestResult;
                if (((hitTestResult.BoardViewOverlay == null) 
                            || (hitTestResult.BoardViewOverlay.OwnerRenderer.DrawingItem != this.View)))
                {
                    return null;
                }
                BoardSectionSelectedItemsEditor.DraggingInfo result = new BoardSectionSelectedItemsEditor.DraggingInfo();
                result.Overlay = hitTestResult.BoardViewOverlay;
                Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders.ControlPointsSnapProvider.ControlPointSnapProviderResult pointResult = (pos.SnapProviderResult as Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders.ControlPointsSnapProvider.ControlPointSnapProviderResult);
                if ((pointResult == null))
                {
                    result.DraggingMode = BoardSectionSelectedItemsEditor.DraggingMode.CuttingLineOffset;
                    return result;
                }
                if ((pointResult.ExtendedInfo.Index == 0))
                {
                    result.DraggingMode = BoardSectionSelectedItemsEditor.DraggingMode.DisplayStartPointOffset;
                    return result;
                }
                if ((pointResult.ExtendedInfo.Index == 1))
                {
                    result.DraggingMode = BoardSectionSelectedItemsEditor.DraggingMode.DisplayEndPointOffset;
                    return result;
                }
                // A control point index other than 0 or 1 throws.
                throw new System.Exception();
            }
        }
        
        /// <summary>
        /// Starts a drag only over this view's overlay, keeping the overlay's board renderer for
        /// all later content hit tests. That field also serves as the drag-in-progress flag checked
        /// by mouse move, mouse up, Space and cancel. Returning false leaves the press to other
        /// handling.
        /// </summary>
        public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
        {
            this.currentDraggingInfo = this.GetDraggingMode(cursorLocationInWindow);
            if ((this.currentDraggingInfo == null))
            {
                return false;
            }
            this.sourceAssemblyViewRenderer = this.currentDraggingInfo.Overlay.BoardRenderer;
            // Stays true for the whole drag; mouse up, CancelEditing and OnEndEditImpl each clear
            // it again.
            this.View.IsTemporaryInvalid = true;
            return true;
        }
        
        /// <summary>
        /// Runs inside the transaction opened by OnLeftMouseButtonUp. Items that depend on this
        /// view are deleted first. Then one SetBoardSectionParametersCommand carries the five
        /// values recorded during the drag, each read through GetNewPropValue by its property name:
        /// cutting line, both display offsets, flip and positioning mode. Clearing the renderer
        /// ends the drag.
        /// </summary>
        private void CommitChanges()
        {
            this.EditingData.UI.Actions.DeleteAllItemsDependentFrom(new Melnotro.Designer.PcbDrawing.Contracts.SectionViewBase[] {
                        this.View});
            this.CommandsService.Execute(new SetBoardSectionParametersCommand(this.EditingData.UI, this.View, this.EditingData.Renderer, this.GetNewPropValue<double>("CuttingLineOffset"), this.GetNewPropValue<double>("DisplayStartPointOffset"), this.GetNewPropValue<double>("DisplayEndPointOffset"), this.GetNewPropValue<bool>("FlipViewDirection"), this.GetNewPropValue<Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode>("PositioningMode")));
            this.sourceAssemblyViewRenderer = null;
        }
        
        /// <summary>
        /// Commits a drag started by OnLeftMouseButtonDown and returns false when no drag is in
        /// progress. Document deactivation is kept from stopping editing during the commit and is
        /// re-enabled in the outer finally even if the commit throws. BeginUpdate and EndUpdate
        /// bracket the transaction, and the recorded property changes are cleared only after the
        /// transaction returns.
        /// </summary>
        public override bool OnLeftMouseButtonUp(System.Windows.Point cursorLocationInWindow)
        {
            if ((this.sourceAssemblyViewRenderer == null))
            {
                return false;
            }
            this.Editor.DocumentDeactivationStopsEditing = false;
            try
            {
                this.View.BeginUpdate();
                try
                {
                    this.CommandsService.DoInMultyCommandTransaction(this.CommitChanges);
                    this.ClearPropChangesData();
                }
                finally
                {
                    this.View.EndUpdate(false);
                    this.View.IsTemporaryInvalid = false;
                }
            }
            finally
            {
                this.Editor.DocumentDeactivationStopsEditing = true;
            }
            return true;
        }
        
        /// <summary>
        /// Without a drag in progress the move is reported as handled and nothing changes. During a
        /// drag the cursor is snapped without board overlays, and the snapped page position updates
        /// the property chosen at mouse-down. A snap with no page is refused.
        /// </summary>
        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            if ((this.sourceAssemblyViewRenderer == null))
            {
                return true;
            }
            if ((this.currentDraggingInfo == null))
            {
                return false;
            }
            Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapManagerPositionResult pos = this.SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestOptions.None, this.GetMovingSnapFilters(null));
            if ((pos.HitTestResult.Page == null))
            {
                return false;
            }
            // The bool result is ignored, so a move that misses the source content still counts as
            // handled while the cutting line stays where it was.
            this.UpdateDraggingPosition(this.currentDraggingInfo.DraggingMode, pos.SnapPosition.ToWindowsPoint());
            return true;
        }
        
        /// <summary>
        /// Escape restores the original values when a drag is running, but it falls through and
        /// returns false. Space switches the positioning mode and returns that result. F flips the
        /// view direction on the view at once, whether or not a drag is in progress, and returns
        /// false.
        /// </summary>
        public override bool OnKeyDown(System.Windows.Input.Key key, System.Windows.Forms.Keys modifiers, System.Windows.Point cursorLocationInWindow)
        {
            if ((key == System.Windows.Input.Key.Escape))
            {
                this.CancelEditing();
            }
            if ((key == System.Windows.Input.Key.Space))
            {
                return this.TogglePositioningMode(cursorLocationInWindow);
            }
            if ((key == System.Windows.Input.Key.F))
            {
                this.View.FlipViewDirection = !this.View.FlipViewDirection;
            }
            return false;
        }
        
        /// <summary>
        /// Works only during a drag. Both display offsets are reset to 0 because the axis they are
        /// measured along swaps with the mode. The dragged property is then re-placed at the
        /// cursor. If the cursor is off every page, or the update fails, the cutting line is moved
        /// to the board middle when it now lies outside the bounds.
        /// </summary>
        private bool TogglePositioningMode(System.Windows.Point cursorLocationInWindow)
        {
            if ((this.sourceAssemblyViewRenderer == null))
            {
                return false;
            }
            this.View.DisplayStartPointOffset = 0;
            this.View.DisplayEndPointOffset = 0;
            if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal))
            {
                this.View.PositioningMode = Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical;
            }
            else
            {
                if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical))
                {
                    this.View.PositioningMode = Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal;
                }
                else
                {
                    throw new System.Exception();
                }
            }
            // Uses a plain UI hit test at the raw cursor rather than a snapped position. Because
            // the update follows the mode chosen at mouse-down, a display-offset drag recomputes
            // that offset and never reaches the recentring.
            Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestResult hitTestResult = this.EditingData.UI.HitTest(cursorLocationInWindow, Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestOptions.None);
            if ((hitTestResult.Page == null))
            {
                this.ResetCuttingLineOffsetToBoardMiddle();
                return true;
            }
            if (!this.UpdateDraggingPosition(this.currentDraggingInfo.DraggingMode, hitTestResult.PointOnPage))
            {
                this.ResetCuttingLineOffsetToBoardMiddle();
            }
            return true;
        }
        
        /// <summary>
        /// Does nothing without an active drag, so repeated calls are harmless. Otherwise it
        /// restores the values the view had before editing and ends the drag.
        /// </summary>
        private void CancelEditing()
        {
            if ((this.sourceAssemblyViewRenderer != null))
            {
                this.RestoreOriginalPropValues();
                this.sourceAssemblyViewRenderer = null;
                this.View.IsTemporaryInvalid = false;
            }
        }
        
        /// <summary>
        /// Set on every left press, and null when the press missed this view's overlay. It survives
        /// mouse up, so it holds the last drag's mode until the next press.
        /// </summary>
        private BoardSectionSelectedItemsEditor.DraggingInfo currentDraggingInfo;
        
        /// <summary>
        /// Renderer of the source board view whose overlay was pressed. Non-null marks a drag in
        /// progress; it is set at mouse-down and cleared by commit, cancel and end of edit.
        /// </summary>
        private Melnotro.Designer.PcbDrawing.Contracts.IDrawingItemRenderer sourceAssemblyViewRenderer;
        
        /// <summary>
        /// Smallest length, in section-bounds units, kept between the display start and end offsets
        /// when either one is dragged.
        /// </summary>
        private const double MinimumSectionLength = 10;
        
        public BoardSectionSelectedItemsEditor()
        {
        }
        /// <summary>
        /// Which view property a drag changes, chosen by GetDraggingMode from the snapped control
        /// point.
        /// </summary>
        private enum DraggingMode
        {
            
            CuttingLineOffset = 0,
            
            DisplayStartPointOffset = 1,
            
            DisplayEndPointOffset = 2,
        }
        
        /// <summary>
        /// Pairs the chosen drag mode with the overlay that was hit; that overlay's BoardRenderer
        /// becomes the drag's renderer.
        /// </summary>
        private class DraggingInfo
        {
            
            public BoardSectionSelectedItemsEditor.DraggingMode DraggingMode{get;set;}
            
            public Melnotro.Designer.PcbDrawing.Contracts.IBoardViewOverlay Overlay{get;set;}
            public DraggingInfo() {}
            }
    }
    /// <summary>
    /// Creation handler for a new section view. Mouse moves and left clicks drive it through
    /// EditingStage in order, and clicks in the first stage are ignored until the cursor has found
    /// a usable source view.
    /// </summary>
    internal class BoardSectionViewCreator : Melnotro.Designer.PcbDrawing.Implementation.Editing.CreationEditingModeHandler
    {
        /// <summary>
        /// Soft cast: an Item that is not a section view gives null, and the members below then
        /// fail with NullReferenceException.
        /// </summary>
        private Melnotro.Designer.PcbDrawing.Contracts.SectionViewBase View
        {
            get
            {
                return (Item as Melnotro.Designer.PcbDrawing.Contracts.SectionViewBase);
            }
        }
        
        /// <summary>
        /// Every creation restarts at the first stage before the base initialisation runs.
        /// </summary>
        public override bool OnBeginEditImpl()
        {
            this.currentStage = BoardSectionViewCreator.EditingStage.SelectSourceViewAndPlaceCuttingLine;
            return base.OnBeginEditImpl();
        }
        
        /// <summary>
        /// Keeps the previous offset when the point misses the source view's content.
        /// </summary>
        private void UpdateCuttingLineOffset(System.Windows.Vector pointOnPage)
        {
            System.Nullable<double> offset = this.GetCuttingLineOffset(pointOnPage.ToWindowsPoint());
            if ((offset == null))
            {
                return;
            }
            this.View.CuttingLineOffset = offset.Value;
        }
        
        /// <summary>
        /// Unlike the selected-items editor's version, this has no section-bounds check, so any
        /// content hit counts during creation. Horizontal mode yields the content X and vertical
        /// mode the content Y; any other mode throws.
        /// </summary>
        private System.Nullable<double> GetCuttingLineOffset(System.Windows.Point pointOnPage)
        {
            Melnotro.Designer.PcbDrawing.Contracts.DrawingItemContentHitTestResult contentHitTest = this.sourceViewRenderer.ContentHitTest(pointOnPage);
            if ((contentHitTest == null))
            {
                return null;
            }
            System.Windows.Point hitTestPoint = contentHitTest.ContentPoint;
            if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal))
            {
                return hitTestPoint.X;
            }
            else
            {
                if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical))
                {
                    return hitTestPoint.Y;
                }
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Picks the looking direction from which side of the cutting line the cursor is on.
        /// Example: with a horizontal cutting line at X 50, a cursor at content X 40 sets
        /// FlipViewDirection true and one at X 60 sets it false; exactly on the line also counts as
        /// flipped. A cursor off the source content leaves the flag unchanged.
        /// </summary>
        private void UpdateViewDirection(System.Windows.Point pointOnPage)
        {
            System.Nullable<double> offset = this.GetCuttingLineOffset(pointOnPage);
            if ((offset == null))
            {
                return;
            }
            this.View.FlipViewDirection = (this.View.CuttingLineOffset >= offset.Value);
        }
        
        /// <summary>
        /// Cursor positions are snapped first, and a point off every page is refused. The first
        /// stage then tracks the source view and cutting line, the second the direction, and the
        /// third hands the move to the base class.
        /// </summary>
        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapManagerPositionResult pos = this.SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestOptions.None, this.GetMovingSnapFilters(null));
            Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestResult hitTestResult = pos.HitTestResult;
            if ((hitTestResult.Page == null))
            {
                return false;
            }
            if ((this.currentStage == BoardSectionViewCreator.EditingStage.SelectSourceViewAndPlaceCuttingLine))
            {
                // The item under the cursor is re-evaluated on each move, so the source view
                // follows the cursor until the first click.
                this.sourceyView = (hitTestResult.DrawingItem as Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource);
                // Only a top or bottom board view qualifies as source. Because && binds tighter
                // than ||, this reads: no source view, or a side that is neither Top nor Bottom.
                if (((this.sourceyView == null) 
                            || (this.sourceyView.ViewSide != Melnotro.Designer.PcbDrawing.Contracts.BoardAssemblyViewSide.Top) 
                            && (this.sourceyView.ViewSide != Melnotro.Designer.PcbDrawing.Contracts.BoardAssemblyViewSide.Bottom)))
                {
                    // Clearing the renderer is what keeps OnLeftMouseButtonDown and Space from
                    // acting. The view still follows the cursor onto its page.
                    this.sourceyView = null;
                    this.sourceViewRenderer = null;
                    this.View.SourceViewId = null;
                    this.UpdateViewPage(hitTestResult);
                    return true;
                }
                this.UpdateViewPage(hitTestResult);
                this.sourceViewRenderer = hitTestResult.DrawingItemRenderer;
                this.View.SourceViewId = hitTestResult.DrawingItem.Id;
                // Cloned so the section view gets its own Scale object instead of sharing the
                // source view's.
                this.View.Scale = this.sourceyView.Scale.Clone();
                this.View.UseCustomScale = this.sourceyView.UseCustomScale;
                this.View.CustomScale = this.sourceyView.CustomScale;
                this.UpdateCuttingLineOffset(pos.SnapPosition);
            }
            else
            {
                if ((this.currentStage == BoardSectionViewCreator.EditingStage.SelectViewDirection))
                {
                    this.UpdateViewDirection(pos.SnapPosition.ToWindowsPoint());
                }
                else
                {
                    if ((this.currentStage == BoardSectionViewCreator.EditingStage.PlaceSectionView))
                    {
                        // The base handler's return value is discarded; this stage always reports
                        // the move as handled.
                        _ = base.OnMouseMove(cursorLocationInWindow);
                    }
                    else
                    {
                        throw new System.Exception();
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Moves the view being created onto the page under the cursor when that page changes. The
        /// view is removed from its old page's items if it had one and added to the new page. The
        /// editing renderer and snapping control are then refreshed for that page. While the page
        /// stays the same nothing happens, so the renderer lookup runs once per page change.
        /// </summary>
        private void UpdateViewPage(Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestResult hitTestResult)
        {
            if ((hitTestResult.Page != this.View.Page))
            {
                if ((this.View.Page != null))
                {
                    this.View.Page.Items.Remove(this.View);
                }
                hitTestResult.Page.Items.Add(this.View);
                this.EditingData.Renderer = this.EditingData.UI.GetPageRenderer(hitTestResult.Page).GetItemRenderer(this.View);
                this.EditingData.UI.Editing.AddSnappingControlForItem(this.View);
            }
        }
        
        /// <summary>
        /// Each click advances one stage. The first stage needs a source view found by the last
        /// mouse move, the second fixes the direction, and the third ends editing without
        /// cancelling. Every click reports handled, even one ignored in the first stage.
        /// </summary>
        public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
        {
            if ((this.currentStage == BoardSectionViewCreator.EditingStage.SelectSourceViewAndPlaceCuttingLine))
            {
                if ((this.sourceViewRenderer != null))
                {
                    this.currentStage = BoardSectionViewCreator.EditingStage.SelectViewDirection;
                    // The source item must be a BoardViewBase here, or the cast throws.
                    this.View.Scale = ((Melnotro.Designer.PcbDrawing.Contracts.BoardViewBase)(this.sourceViewRenderer.DrawingItem)).Scale.Clone();
                    this.Editor.RetrieveDataOnEndEdit = true;
                }
            }
            else
            {
                if ((this.currentStage == BoardSectionViewCreator.EditingStage.SelectViewDirection))
                {
                    this.currentStage = BoardSectionViewCreator.EditingStage.PlaceSectionView;
                }
                else
                {
                    if ((this.currentStage == BoardSectionViewCreator.EditingStage.PlaceSectionView))
                    {
                        this.Editor.OnEndEdit(false);
                    }
                    else
                    {
                        throw new System.Exception();
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Only Space does anything, and only in the first stage with a source view under the
        /// cursor. It switches between horizontal and vertical and re-places the cutting line at
        /// the snapped cursor, so the line moves to the new axis at once. Off a page it returns
        /// false even though the mode has already changed.
        /// </summary>
        public override bool OnKeyDown(System.Windows.Input.Key key, System.Windows.Forms.Keys modifiers, System.Windows.Point cursorLocationInWindow)
        {
            if ((key == System.Windows.Input.Key.Space))
            {
                if ((this.sourceViewRenderer == null))
                {
                    return false;
                }
                if ((this.currentStage == BoardSectionViewCreator.EditingStage.SelectSourceViewAndPlaceCuttingLine))
                {
                    if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal))
                    {
                        this.View.PositioningMode = Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical;
                    }
                    else
                    {
                        if ((this.View.PositioningMode == Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Vertical))
                        {
                            this.View.PositioningMode = Melnotro.Designer.PcbDrawing.Contracts.BoardSectionPositioningMode.Horizontal;
                        }
                        else
                        {
                            throw new System.Exception();
                        }
                    }
                    Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapManagerPositionResult pos = this.SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestOptions.None, this.GetMovingSnapFilters(null));
                    if ((pos.HitTestResult.Page == null))
                    {
                        return false;
                    }
                    this.UpdateCuttingLineOffset(pos.SnapPosition);
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Rotation is allowed only once the view is being placed; earlier stages refuse it.
        /// </summary>
        public override bool TryRotateItem(double angle)
        {
            if ((this.currentStage != BoardSectionViewCreator.EditingStage.PlaceSectionView))
            {
                return false;
            }
            return base.TryRotateItem(angle);
        }
        
        private BoardSectionViewCreator.EditingStage currentStage;
        
        /// <summary>
        /// Source view under the cursor during the first stage; null while the cursor is over
        /// anything else.
        /// </summary>
        private Melnotro.Designer.PcbDrawing.Contracts.ISectionViewSource sourceyView;
        
        /// <summary>
        /// Renderer of that source view. Its content hit test maps page points to source
        /// coordinates, and non-null means a source has been picked.
        /// </summary>
        private Melnotro.Designer.PcbDrawing.Contracts.IDrawingItemRenderer sourceViewRenderer;
        
        public BoardSectionViewCreator()
        {
        }
        /// <summary>
        /// The stages run strictly in declared order, and OnLeftMouseButtonDown moves from one to
        /// the next.
        /// </summary>
        private enum EditingStage
        {
            
            SelectSourceViewAndPlaceCuttingLine = 0,
            
            SelectViewDirection = 1,
            
            PlaceSectionView = 2,
        }
    }
    /// <summary>
    /// Exported through MEF as the IDrawingItemEditor for board section views. It supplies the
    /// creation and selected-items handlers above, creates the new document item and narrows
    /// snapping during selected-items editing.
    /// </summary>
    [System.ComponentModel.Composition.ExportAttribute(typeof(Melnotro.Designer.PcbDrawing.Contracts.IDrawingItemEditor))]
    internal class BoardSectionViewEditor : DrawingItemEditorBase
    {
        
        public override Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItemType ItemType
        {
            get
            {
                return Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItemType.BoardSectionView;
            }
        }
        
        protected override Melnotro.Designer.PcbDrawing.Implementation.Editing.CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new BoardSectionViewCreator();
        }
        
        /// <summary>
        /// Linked text items keep the base editing behaviour; any other selected render item gets
        /// the section-specific drag editor.
        /// </summary>
        protected override Melnotro.Designer.PcbDrawing.Implementation.Editing.CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            if ((this.EditingData.RenderItem is Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items.LinkedTextRenderItem))
            {
                return base.SelectedItemsEditingGetEditingModeHandler();
            }
            return new BoardSectionSelectedItemsEditor();
        }
        
        public override Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItem CreateNewItem()
        {
            return new Melnotro.Designer.PcbDrawing.Contracts.BoardSectionView(this.EditingData.UI.Document, null);
        }
        
        public override void InitializeNewItem()
        {
            this.Item.Location = new System.Windows.Point(double.MinValue, double.MinValue);
        }
        
        /// <summary>
        /// During selected-items editing only control-point snap providers are accepted. This
        /// matches the control-point result that GetDraggingMode looks for to tell the start and
        /// end handles apart. Other modes keep the base filtering.
        /// </summary>
        internal override bool ProviderFilter(Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItem item, Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapProvider snapProvider)
        {
            if ((this.EditingData.EditingMode == Melnotro.Designer.PcbDrawing.Contracts.DrawingItemEditingMode.SelectedItemsEditing))
            {
                return (snapProvider is Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders.ControlPointsSnapProvider);
            }
            return base.ProviderFilter(item, snapProvider);
        }
        
        /// <summary>
        /// In selected-items editing every item passes; in other modes the result comes from
        /// base.ProviderFilter.
        /// </summary>
        protected override bool ItemFilter(Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItem item, Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapProvider snapProvider, Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItem drawingDocumentItem)
        {
            if ((this.EditingData.EditingMode == Melnotro.Designer.PcbDrawing.Contracts.DrawingItemEditingMode.SelectedItemsEditing))
            {
                return true;
            }
            return base.ProviderFilter(item, snapProvider);
        }
        
        /// <summary>
        /// Escape does not end editing on its own; BoardSectionSelectedItemsEditor handles Escape
        /// itself through CancelEditing.
        /// </summary>
        public override bool EscapePressStopsEditing
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// No mouse capture, grid cursor or data retrieval on creation is requested;
        /// BoardSectionViewCreator turns on RetrieveDataOnEndEdit itself after a source is chosen.
        /// </summary>
        public override bool NeedsMouseCapture
        {
            get
            {
                return false;
            }
        }
        
        public override bool NeedGridCursor
        {
            get
            {
                return false;
            }
        }
        
        public override bool RetrieveDataOnCreation
        {
            get
            {
                return false;
            }
        }
        
        public BoardSectionViewEditor()
        {
        }
    }
    /// <summary>
    /// Exported editor for via type views. It sets only the item type and creates the item; every
    /// other behaviour comes from DrawingItemEditorBase.
    /// </summary>
    [System.ComponentModel.Composition.ExportAttribute(typeof(Melnotro.Designer.PcbDrawing.Contracts.IDrawingItemEditor))]
    internal class ViaTypeViewCreator : DrawingItemEditorBase
    {
        
        public override Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItemType ItemType
        {
            get
            {
                return Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItemType.ViaTypeView;
            }
        }
        
        public override Melnotro.Designer.PcbDrawing.Contracts.DrawingDocumentItem CreateNewItem()
        {
            return new Melnotro.Designer.PcbDrawing.Contracts.ViaTypeView(this.EditingData.UI.Document, null);
        }
        public ViaTypeViewCreator() {}
    }
    /// <summary>
    /// Control-point drag handler for callouts. Indices below TargetAnchors.Count are target
    /// anchors, the index equal to Count is left to the base handler, and higher indices address
    /// three reference ratios per source.
    /// </summary>
    internal class CalloutControlPointDragEditor : Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.ConrtolPointDragEditingModeHandler
    {
        
        /// <summary>
        /// Injected by MEF composition; the highlighting service shows which snap a dragged target
        /// anchor lands on.
        /// </summary>
        [System.ComponentModel.Composition.ImportAttribute]
        private Melnotro.Designer.PcbDrawing.Contracts.ISnapHighlightingService snapHighlightingService;
        
        [System.ComponentModel.Composition.ImportAttribute]
        private Melnotro.Designer.PcbDrawing.Interfaces.Rendering.ISnapAnchorService snapAnchorService;
        private Melnotro.Designer.PcbDrawing.Contracts.CalloutDocumentItem Callout
        {
            get
            {
                return ((Melnotro.Designer.PcbDrawing.Contracts.CalloutDocumentItem)(this.Item));
            }
        }
        
        /// <summary>
        /// The snap filters depend on which control point is being dragged, so a new filter object
        /// is built for each call.
        /// </summary>
        protected override Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapFilters GetMovingSnapFilters(object parameters)
        {
            return new Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.CalloutSnapFilters(this.EditingData, this.EditingData.MouseDraggingControlPointIndex);
        }
        
        /// <summary>
        /// Dispatches on the dragged control point index, which is a nullable int. With no index
        /// both comparisons are false, so the move goes to the base handler, as it does for the
        /// index equal to the anchor count.
        /// </summary>
        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            if ((this.EditingData.MouseDraggingControlPointIndex < this.Callout.TargetAnchors.Count))
            {
                // Target anchors use a plain hit test, and the page must be valid for the callout
                // or the move is refused.
                Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestResult hitTestResult = this.EditingData.UI.HitTest(cursorLocationInWindow, Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestOptions.None);
                if (!Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapManagerExtension.IsTargetPageValidForItem(hitTestResult, this.Item))
                {
                    return false;
                }
                Melnotro.Designer.PcbDrawing.Contracts.SnapAnchor newTarget = CalloutDrawingItemEditor.GetCalloutAnchor(this.Callout, this.SnapManager, this.snapAnchorService, hitTestResult);
                Melnotro.Designer.PcbDrawing.Contracts.IDrawingPageRenderer pageRenderer = this.EditingData.UI.GetPageRenderer(hitTestResult.Page);
                Melnotro.Designer.PcbDrawing.Contracts.DrawingSnapPrimitive snap = this.snapAnchorService.GetAnchorSnap(pageRenderer, newTarget);
                // The snap under the new anchor is highlighted; when there is none, highlighting
                // on that page is cleared.
                if ((snap != null))
                {
                    this.snapHighlightingService.HighlightSnaps(this.EditingData.UI.Editing, hitTestResult.Page, new Melnotro.Designer.PcbDrawing.Contracts.DrawingSnapPrimitive[] {
                                snap});
                }
                else
                {
                    this.snapHighlightingService.HighlightSnaps(this.EditingData.UI.Editing, hitTestResult.Page, null);
                }
                // Moving the first anchor would otherwise drag the leader's end along with it.
                // Adjusting Leader by originalSnap - newSnap keeps anchor0 + Leader fixed.
                // Example: with the old anchor at (0,0), the new at (10,0) and Leader (50,20),
                // Leader becomes (40,20) and the end stays at (50,20).
                if ((this.EditingData.MouseDraggingControlPointIndex == 0))
                {
                    System.Windows.Vector originalSnap = this.snapAnchorService.GetAnchorMiddlePointOnPage(this.Callout.TargetAnchors.GetAnchor(0), this.EditingData.Renderer.PageRenderer).ToVector();
                    System.Windows.Vector newSnap = this.snapAnchorService.GetAnchorMiddlePointOnPage(newTarget, this.EditingData.Renderer.PageRenderer).ToVector();
                    this.SetItemProperty("Leader", (this.Callout.Leader - newSnap + originalSnap));
                }
                // Anchors are changed on a clone and written back as a whole through
                // SetItemProperty rather than edited in place.
                Melnotro.Designer.PcbDrawing.Contracts.CalloutTargets newTargets = this.Callout.TargetAnchors.Clone();
                newTargets.SetAnchor(this.EditingData.MouseDraggingControlPointIndex.Value, newTarget);
                this.SetItemProperty("TargetAnchors", newTargets);
                return true;
            }
            // Indices above the anchor count are source reference handles, and they can only be
            // dragged on the callout's own page.
            if ((this.EditingData.MouseDraggingControlPointIndex > this.Callout.TargetAnchors.Count))
            {
                Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.ISnapManagerPositionResult pos = this.SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), Melnotro.Designer.PcbDrawing.Contracts.DrawingHitTestOptions.None, null);
                if ((pos.HitTestResult.Page != this.EditingData.Item.Page))
                {
                    return false;
                }
                Melnotro.Designer.PcbDrawing.Contracts.IDrawingPageRenderer pageRenderer = this.EditingData.UI.GetPageRenderer(pos.HitTestResult.Page);
                // Decodes the handle by removing the anchors and the base handle, then splitting
                // three handles per source. Example: 2 anchors and index 7 give sourceIndex 4,
                // source 1 and subindex 1, which is the text-above reference.
                int sourceIndex = ((this.EditingData.MouseDraggingControlPointIndex.Value - this.Callout.TargetAnchors.Count) - 1);
                int index = (sourceIndex / 3);
                int subindex = (sourceIndex - (index * 3));
                System.Windows.Point sourcePoint = this.snapAnchorService.GetAnchorMiddlePointOnPage(this.Callout.TargetAnchors.GetAnchor(index), pageRenderer);
                // main runs from the source anchor's middle to the leader's end, which is the
                // first anchor plus Leader; leader runs from the same start to the snapped cursor.
                System.Windows.Vector main = ((this.snapAnchorService.GetAnchorMiddlePointOnPage(this.Callout.TargetAnchors.GetAnchor(0), pageRenderer) + this.Callout.Leader) - sourcePoint);
                System.Windows.Vector leader = (pos.SnapPosition - ((System.Windows.Vector)(sourcePoint)));
                // Drags pointing more than 45 degrees away from the current leader direction are
                // ignored but still reported as handled.
                if ((System.Math.Abs(System.Windows.Vector.AngleBetween(this.Callout.Leader, leader)) < 45))
                {
                    Melnotro.Designer.PcbDrawing.Contracts.CalloutTargets newTargets = this.Callout.TargetAnchors.Clone();
                    Melnotro.Designer.PcbDrawing.Contracts.CalloutSource source = newTargets.GetSource(index);
                    // The stored ratio is the cursor's distance from the source relative to the
                    // full source line. Example: a cursor 30 units from the source on a 120-unit
                    // line gives 0.25.
                    double newValue = (leader.Length / main.Length);
                    // A missing source leaves the anchors untouched.
                    if ((source == null))
                    {
                        return true;
                    }
                    if ((subindex == 0))
                    {
                        source.SymbolReference = newValue;
                    }
                    else
                    {
                        if ((subindex == 1))
                        {
                            source.TextAboveReference = newValue;
                        }
                        else
                        {
                            if ((subindex == 2))
                            {
                                source.TextBelowReference = newValue;
                            }
                        }
                    }
                    this.SetItemProperty("TargetAnchors", newTargets);
                    return true;
                }
                return true;
            }
            return base.OnMouseMove(cursorLocationInWindow);
        }
        
        /// <summary>
        /// When a target-anchor drag or the base handle drag finishes without cancel, the item is
        /// first set back to its original values. ApplyNewItemProperties then runs as one
        /// multi-command transaction, and the recorded changes are cleared. Cancelled edits,
        /// reference-handle drags and a null index go to the base handler.
        /// </summary>
        public override void OnEndEditImpl(bool cancel)
        {
            if ((!cancel && (this.EditingData.MouseDraggingControlPointIndex <= this.Callout.TargetAnchors.Count)))
            {
                this.RestoreOriginalPropValues();
                this.CommandsService.DoInMultyCommandTransaction(this.ApplyNewItemProperties);
                this.ClearPropChangesData();
                return;
            }
            base.OnEndEditImpl(cancel);
        }
        public CalloutControlPointDragEditor() {}
    }
}
