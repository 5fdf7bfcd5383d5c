using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Implementation
{
    [Export(typeof(ProjectionService))]
    internal class ProjectionService
    {
        /// <summary>
        /// Given an assembly view, the Component Body Side of that view and whether to flip the direction can be returned. This is non viewport
        /// dependent since its only intended use is inside CreateComponentLinkedSectionViews. Origin original coords dependent.
        /// </summary>
        /// <param name="viewSide"></param>
        public void GetComponentBodyProjectionOnSideView(BoardAssemblyViewSide viewSide, out ComponentBodyProjectionSide projectionSide, out bool flipViewDirection)
        {
            // Top and Bottom map to the same projection plane and differ only by flip; likewise
            // Front/Back and Left/Right.
            if (viewSide == BoardAssemblyViewSide.Top)
            {
                projectionSide = ComponentBodyProjectionSide.Top;
                flipViewDirection = false;
            }
            else if (viewSide == BoardAssemblyViewSide.Bottom)
            {
                projectionSide = ComponentBodyProjectionSide.Top;
                flipViewDirection = true;
            }
            else if (viewSide == BoardAssemblyViewSide.Front)
            {
                projectionSide = ComponentBodyProjectionSide.Back;
                flipViewDirection = false;
            }
            else if (viewSide == BoardAssemblyViewSide.Back)
            {
                projectionSide = ComponentBodyProjectionSide.Back;
                flipViewDirection = true;
            }
            else if (viewSide == BoardAssemblyViewSide.Left)
            {
                projectionSide = ComponentBodyProjectionSide.Right;
                flipViewDirection = true;
            }
            else if (viewSide == BoardAssemblyViewSide.Right)
            {
                projectionSide = ComponentBodyProjectionSide.Right;
                flipViewDirection = false;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// This method returns the component geometry for a side view with respect to the section view provided.
        /// This is because section views have different positioning and scaling modes than assembly views.
        /// </summary>
        /// <param name="boardData"></param>
        /// <param name="view"></param>
        /// <param name="component"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public Rect GetComponentProjectionBoundsForSectionView(IDocumentBoardData boardData, BoardSectionView view, DrawingComponent component)
        {
            // Maps the section's positioning mode and flip flag onto the equivalent assembly side
            // view.
            var positioningMode = view.PositioningMode;
            var flipViewDirection = view.FlipViewDirection;
            BoardAssemblyViewSide viewSide;
            if (positioningMode == BoardSectionPositioningMode.Horizontal && !flipViewDirection)
            {
                viewSide = BoardAssemblyViewSide.Right;
            }
            else if (positioningMode == BoardSectionPositioningMode.Horizontal && flipViewDirection)
            {
                viewSide = BoardAssemblyViewSide.Left;
            }
            else if (positioningMode == BoardSectionPositioningMode.Vertical && flipViewDirection)
            {
                viewSide = BoardAssemblyViewSide.Back;
            }
            else if (positioningMode == BoardSectionPositioningMode.Vertical && !flipViewDirection)
            {
                viewSide = BoardAssemblyViewSide.Front;
            }
            else
            {
                throw new Exception();
            }
            // The flip result is not used here; section views place the rectangle only by
            // translation.
            GetComponentBodyProjectionOnSideView(viewSide, out ComponentBodyProjectionSide projectionSide, out var wasFlipped);

            var componentHeight = component.ParentComponentType.Height;
            var bBox = component.ParentComponentType.BodiesBoundingBox;
            var componentMinZ = component.ParentComponentType.MinZ;

            var thickness = boardData.Assembly.BoardThickness;
            // Bounds are rotated with the component, so the rectangle covers the rotated body's
            // axis-aligned extent.
            bBox = new RotateTransform(component.Rotation).TransformBounds(bBox);
            Rect drawingRectangle = new();
            // Any other projection side leaves an empty rectangle at the origin.
            if (component.BoardSide == BoardSide.Top)
            {
                if (projectionSide == ComponentBodyProjectionSide.Back)
                {
                    drawingRectangle = new Rect(bBox.Left, componentMinZ, bBox.Width, componentHeight);
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    drawingRectangle = new Rect(bBox.Top, componentMinZ, bBox.Height, componentHeight);
                }
            }
            else
            {
                if (projectionSide == ComponentBodyProjectionSide.Back)
                {
                    // Bottom bodies hang below the board: y starts past the board thickness,
                    // height and MinZ. E.g. thickness 1.6, height 2, MinZ 0 gives y -3.6.
                    drawingRectangle = new Rect(bBox.Left, -thickness - componentHeight - componentMinZ, bBox.Width, componentHeight);
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    drawingRectangle = new Rect(bBox.Top, -thickness - componentHeight - componentMinZ, bBox.Height, componentHeight);
                }
            }

            //The TopLeft point X-component is responsible for the component's horizontal distance from the central line.
            var topLeftPointInProjection = GetProjectedBoardPoint(
                component.Location, projectionSide, component.BoardSide, thickness);
            //Geometrically the section front view can be drawn using rectangular proportions the same as the assembly side view, therefore
            //we only need to move the rectangle X distance from the central line.
            TransformGroup flipTransformGroup = new();
            // Only X shifts by the component's location along the projection axis; Y is already
            // set from heights above.
            flipTransformGroup.Children.Add(new TranslateTransform(topLeftPointInProjection.X, 0));
            drawingRectangle = flipTransformGroup.TransformBounds(drawingRectangle);
            return drawingRectangle;
        }

        /// <summary>
        /// This method returns the component geometry for a side view with respect to the assembly view provided.
        /// This is not for a section view.
        /// This exists since the Assembly View and the Section View can provide different results given the same viewside while at non 
        /// default camera settings.
        /// </summary>
        /// <param name="boardData"></param>
        /// <param name="component"></param>
        /// <param name="viewSide"></param>
        /// <param name="assemblyProjectionInfo"></param>
        /// <exception cref="Exception"></exception>
        public Rect GetComponentProjectionBoundsForSideView(IDocumentBoardData boardData, DrawingComponent component, BoardAssemblyViewSide viewSide, BoardProjectionInformation assemblyProjectionInfo)
        {
            //We want this method to be dependent on the passed argument only-we manage our component's position by this means.
            GetComponentBodyProjectionOnSideView(viewSide, out ComponentBodyProjectionSide projectionSide, out var wasFlipped);

            var componentHeight = component.ParentComponentType.Height;
            var bBox = component.ParentComponentType.BodiesBoundingBox;
            var componentMinZ = component.ParentComponentType.MinZ;

            var thickness = boardData.Assembly.BoardThickness;
            bBox = new RotateTransform(component.Rotation).TransformBounds(bBox);
            Rect drawingRectangle = new();
            if (component.BoardSide == BoardSide.Top)
            {
                if (projectionSide == ComponentBodyProjectionSide.Back)
                {
                    drawingRectangle = new Rect(bBox.Left, componentMinZ, bBox.Width, componentHeight);
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    drawingRectangle = new Rect(bBox.Top, componentMinZ, bBox.Height, componentHeight);
                }
            }
            else
            {
                if (projectionSide == ComponentBodyProjectionSide.Back)
                {
                    drawingRectangle = new Rect(bBox.Left, -thickness - componentHeight - componentMinZ, bBox.Width, componentHeight);
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    drawingRectangle = new Rect(bBox.Top, -thickness - componentHeight - componentMinZ, bBox.Height, componentHeight);
                }
            }

            var topLeftPointInProjection = GetProjectedBoardPoint(
                component.Location, projectionSide, component.BoardSide, thickness);
            TransformGroup flipTransformGroup = new();
            flipTransformGroup.Children.Add(new TranslateTransform(topLeftPointInProjection.X, 0));

            // Left and Back views look from the opposite side, so X is mirrored after the
            // translation, and the order of the two transforms matters.
            if (viewSide == BoardAssemblyViewSide.Left || viewSide == BoardAssemblyViewSide.Back)
            {
                flipTransformGroup.Children.Add(new ScaleTransform(-1, 1));
            }

            drawingRectangle = flipTransformGroup.TransformBounds(drawingRectangle);
            return drawingRectangle;
        }

        /// <summary>
        /// This takes a flat point, not aware of 3rd dimension, and projects it onto a projection plane.
        /// </summary>
        /// <param name="flatPoint"></param>
        /// <param name="projectionSide"></param>
        /// <param name="boardSide"></param>
        /// <param name="boardThickness"></param>
        /// <returns></returns>
        public Point GetProjectedBoardPoint(Point flatPoint, ComponentBodyProjectionSide projectionSide, BoardSide boardSide, double boardThickness)
        {
            // Bottom side points sit at the board's underside, at minus the board thickness.
            double z = boardSide == BoardSide.Bottom ? -boardThickness : 0;

            switch (projectionSide)
            {
                //While coords point up(Y) in both cases, facing different directions has a consequence for coordinate interpretation
                case ComponentBodyProjectionSide.Right:
                    return new Point(flatPoint.Y, z);

                case ComponentBodyProjectionSide.Back:
                    return new Point(flatPoint.X, z);

                default:
                    // A Top projection keeps the flat point unchanged.
                    return flatPoint;
            }
        }
    }
}
