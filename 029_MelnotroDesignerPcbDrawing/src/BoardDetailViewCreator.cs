/*
 * Drives interactive creation of a BoardDetailView in stages kept in currentStage. While the
 * cursor hovers, OnMouseMove hit-tests the snapped point and binds the detail view to the board
 * view under it and to that view's renderer. It also moves the detail view onto the hovered page
 * and centers the source area at that point in board content coordinates. A click moves on to
 * sizing, where further moves set the radius and RectVector. A second click marks the source area
 * initialized and hands placement to the base creation handler.
 */
using System;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing
{
    class BoardDetailViewCreator : Implementation.Editing.CreationEditingModeHandler
    {

        public class ParameterNames
        {
            public const string DetailViewShape = "Shape";
        }

        /// <summary>
        /// Cast with as, so this is null when the edited item is not a BoardDetailView.
        /// </summary>
        BoardDetailView View { get { return Item as BoardDetailView; } }

        BoardViewBase sourceView;
        /// <summary>
        /// Renderer of the chosen source view; GetPointOnBoard depends on it, and a click leaves
        /// the first stage only while it is non-null.
        /// </summary>
        IDrawingBoardViewItemRenderer sourceViewRenderer;
        private EditingStage currentStage;

        public override void ApplyCustomParameter(DrawingItemEditorBase.EditingParameter parameter)
        {
            if (parameter.Name.Equals(ParameterNames.DetailViewShape))
            {
                // A value that does not parse as a BoardDetailViewShape is ignored and the current
                // shape kept; the base handler receives every parameter either way.
                if (Enum.TryParse(parameter.Value, out BoardDetailViewShape shape))
                    View.Shape = shape;
            }

            base.ApplyCustomParameter(parameter);
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            // Select source area
            var snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.None,
                GetMovingSnapFilters());
            var hitTestResult = snapPosition.HitTestResult;

            // With no page under the cursor nothing is updated and false is returned, in every
            // stage including placement.
            if (hitTestResult.Page == null)
            {
                return false;
            }

            switch (currentStage)
            {
                case EditingStage.SetTargetAreaFirstPoint:
                    {
                        this.sourceView = (hitTestResult.DrawingItem as BoardViewBase);
                        this.sourceViewRenderer = (hitTestResult.DrawingItemRenderer as IDrawingBoardViewItemRenderer);

                        // When the hovered item is not an allowed board view, the detail view
                        // still follows the cursor onto the page but loses its source, which also
                        // stops the next click from advancing.
                        if (sourceView == null ||
                            this.sourceViewRenderer == null ||
                            !BoardDetailView.AllowedTargets.Contains(sourceView.ItemType))
                        {
                            sourceView = null;
                            this.sourceViewRenderer = null;

                            View.SourceViewId = null;
                            UpdateViewPage(hitTestResult, hitTestResult.Page);
                            return true;
                        }

                        UpdateViewPage(hitTestResult, hitTestResult.Page);
                        View.SourceViewId = sourceView.Id;
                        // The detail scale starts from the source view's scale with Numenator
                        // doubled, so a source scale of 1 over 1 gives 2 over 1.
                        View.Scale = this.sourceView.Scale.Clone();
                        View.Scale.Numenator *= 2;

                        switch (View.Shape)
                        {
                            case BoardDetailViewShape.Circle:
                            case BoardDetailViewShape.Rectangle:
                                View.SourceAreaCenter = GetPointOnBoard(snapPosition.SnapPosition.ToWindowsPoint());
                                break;
                            case BoardDetailViewShape.Custom:
                                break;
                        }
                    }
                    break;

                case EditingStage.SetTargetAreaLastPoint:
                    var intersectionOnBoard = GetPointOnBoard(snapPosition.SnapPosition.ToWindowsPoint());
                    // Exchange border
                    switch (this.View.Shape)
                    {
                        case BoardDetailViewShape.Custom:
                            break;
                        case BoardDetailViewShape.Circle:
                            // A center at (10,10) and a cursor at (13,14) give a radius of 5, so
                            // RectVector becomes (5,5).
                            this.View.SourceAreaRadius = (intersectionOnBoard - this.View.SourceAreaCenter).Length;
                            this.View.RectVector = new Vector(this.View.SourceAreaRadius, this.View.SourceAreaRadius).ToAbs();
                            break;

                        case BoardDetailViewShape.Rectangle:
                            // The corner offset from the center sets the extent: a cursor 3 and 4
                            // units off the center gives RectVector (3,4) and SourceAreaRadius 5,
                            // the center-to-corner distance.
                            this.View.RectVector = (intersectionOnBoard - this.View.SourceAreaCenter).ToAbs();
                            this.View.SourceAreaRadius = this.View.RectVector.Length;
                            break;
                    }

                    break;

                case EditingStage.PlaceDetailView:
                    return base.OnMouseMove(cursorLocationInWindow);
            }

            return true;
        }

        /// <summary>
        /// Maps a page point into the source board's content coordinates through the renderer's hit
        /// test and throws when that returns null, so sourceViewRenderer must be set and the point
        /// resolvable.
        /// </summary>
        Point GetPointOnBoard(Point pointOnPage)
        {
            var contentHitTestResult = sourceViewRenderer.ContentHitTest(pointOnPage);
            if (contentHitTestResult == null)
            {
                throw new ArgumentNullException(nameof(DrawingItemContentHitTestResult));
            }
            return contentHitTestResult.ContentPoint;
        }

        /// <summary>
        /// When the hovered page differs from the view's page, the view is removed from its current
        /// page, if it has one, and added to the hovered page's items.
        /// </summary>
        private void UpdateViewPage(DrawingHitTestResult hitTestResult, DrawingDocumentPage page)
        {
            if (hitTestResult.Page != View.Page)
            {
                if (View.Page != null)
                {
                    View.Page.Items.Remove(View);
                }
                hitTestResult.Page.Items.Add(View);
            }
        }
        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            if (currentStage == EditingStage.PlaceDetailView)
            {
                return base.OnLeftMouseButtonDown(cursorLocationInWindow);
            }
            switch (currentStage)
            {
                case EditingStage.SetTargetAreaFirstPoint:
                    // Without a source renderer from a preceding move the click is ignored and the
                    // stage stays unchanged.
                    if (sourceViewRenderer != null)
                    {
                        switch (View.Shape)
                        {
                            case BoardDetailViewShape.Circle:
                            case BoardDetailViewShape.Rectangle:
                                currentStage = EditingStage.SetTargetAreaLastPoint;
                                break;
                            case BoardDetailViewShape.Custom:
                                currentStage = EditingStage.SetTargetAreaPoint;
                                break;
                        }

                    }
                    break;

                case EditingStage.SetTargetAreaLastPoint:
                    // The second click fixes the area; BoardDetailViewEditor starts new items with
                    // SourceAreaInitialized false.
                    currentStage = EditingStage.PlaceDetailView;
                    View.SourceAreaInitialized = true;
                    break;
                case EditingStage.PlaceDetailView:
                    break;
            }

            return true;
        }
    }
}
