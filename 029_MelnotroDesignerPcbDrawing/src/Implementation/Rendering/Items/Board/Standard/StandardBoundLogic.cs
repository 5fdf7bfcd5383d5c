/*
 * Keeps the bounds of a standard board element as its location plus a cached size, and derives
 * four corner control points from them. CalculateBounds refreshes the size through the
 * GetBoundSize handler only when the cache is empty or marked invalid. Before storing the new
 * size, it aligns the location against the old and new sizes. OnGeometryChanged recomputes the
 * control location, rebuilds the control points and then has the renderer update its bounds and
 * matrix. Dragging a control point moves the location by the same offset without changing the
 * size.
 */
using System;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Standard
{
    /// <summary>
    /// Logic for calculation standard board elements bounds.
    /// </summary>
    internal class StandardBoundLogic
    {
        private readonly BoardDataRendererBase renderer;
        private readonly ILocation location;
        /// <summary>
        /// Starts from the initial size, but cachedSizeIsInvalid starts true, so the first
        /// CalculateBounds still asks GetBoundSize.
        /// </summary>
        private Vector? cachedSize;
        private bool cachedSizeIsInvalid;
        private Contracts.ControlPointData[] controlPoints;
        /// <summary>
        /// True only while LocationAlignment.Align runs; nested CalculateBounds calls during that
        /// time reuse the cached size instead of recomputing it.
        /// </summary>
        private bool isAligning;

        /// <summary>
        /// Supplies the element size. With no subscriber the size becomes zero, and with several
        /// subscribers the last handler's result is used.
        /// </summary>
        public event Func<StandardBoundLogic, Vector> GetBoundSize;

        public StandardBoundLogic(
            BoardDataRendererBase renderer,
            ILocation location,
            Vector? initialSize)
        {
            this.renderer = renderer;
            this.location = location;

            this.cachedSize = initialSize;
            this.cachedSizeIsInvalid = true;
        }

        public void ClearCache()
        {
            this.cachedSizeIsInvalid = true;
        }

        public void OnGeometryChanged(bool invalidate)
        {
            this.UpdateControlLocation();
            this.UpdateControlPointsByBounds();

            this.renderer.UpdateBoundsAndMatrix();
        }

        /// <summary>
        /// Updates the control points.
        /// </summary>
        public void UpdateControlPointsByBounds()
        {
            var rect = this.CalculateBounds();
            this.controlPoints =
                [
                new Contracts.ControlPointData
                {
                    // Index equals the array position, which ApplyControlPointLocations relies on
                    // when it looks up a point by Index.
                    Index = 0,
                    Location = rect.TopLeft,
                },
                new Contracts.ControlPointData
                {
                    Index = 1,
                    Location = rect.TopRight,
                },
                new Contracts.ControlPointData
                {
                    Index = 2,
                    Location = rect.BottomRight,
                },
                new Contracts.ControlPointData
                {
                    Index = 3,
                    Location = rect.BottomLeft,
                },
            ];
            this.renderer.OnControlPointsChanged();
        }

        /// <summary>
        /// Recalculates the location of the control based on the renderer's bounds and the page renderer.
        /// </summary>
        public void UpdateControlLocation()
        {
            this.renderer.ControlLocation = this.renderer
                .PageRenderer.RectOnPageToCanvas(this.renderer.GetBounds())
                .Location;
        }
        
        public Rect CalculateBounds()
        {
            if (this.cachedSize == null || this.cachedSizeIsInvalid)
            {
                if (!this.isAligning)
                {
                    // Cleared before the handler runs, so each invalidation leads to one
                    // recomputation.
                    this.cachedSizeIsInvalid = false;
                    if (this.GetBoundSize != null)
                    {
                        Vector newSize = this.GetBoundSize(this);

                        // Alignment must see the previous cachedSize, so it runs before the new
                        // size is stored; the page size is null when the renderer has no page.
                        this.AlignLocation(newSize, this.renderer.PageRenderer?.Page?.SheetProperties.Size);

                        this.cachedSize = newSize;
                    }
                    else
                    {
                        this.cachedSize = new Vector(0, 0);
                    }
                }
            }

            return new Rect(this.location.Location, this.cachedSize.Value);
        }

        public Contracts.ControlPointData[] ControlPoints
        {
            get
            {
                if (this.controlPoints == null)
                {
                    this.UpdateControlPointsByBounds();
                }

                if (this.controlPoints != null)
                {
                    // Returns a copy, so callers cannot change the stored points.
                    return this.controlPoints.ToArray();
                }
                else
                {
                    return [];
                }
            }
        }

        /// <summary>
        /// Applies new coordinates to the control points.
        /// </summary>
        /// <param name="locations">New coordinates in document coordinate system.</param>
        public void ApplyControlPointLocations(Contracts.ControlPointData[] locations)
        {
            // Only the first entry is used: the element is moved by the offset between that
            // entry's location and the stored point with the same index. For example, stored point
            // 2 at (10,5) moved to (12,8) shifts the location by (2,3). An empty array makes
            // First() throw.
            var origin = locations.First();
            var start = this.ControlPoints[origin.Index];

            var movingVector = origin.Location - start.Location;
            this.location.Location += movingVector;

            this.renderer.UpdateBoundsAndMatrix();
        }
        
        private void AlignLocation(
            Vector newSize,
            Size? pageSize
            )
        {
            // With no previous size there is nothing to align against, so the first computation
            // from a null initial size leaves the location unchanged.
            if (!this.cachedSize.HasValue)
                return;

            this.isAligning = true;

            try
            {
                LocationAlignment.Align(
                    this.location,
                    this.cachedSize.Value,
                    newSize,
                    pageSize);
            }
            finally{ this.isAligning = false; }
        }
    }
}
