/*
 * Renders a board data table item as a fixed 100-by-100 red rectangle anchored at the item's
 * location, with its control point kept above that location on the canvas. Any property change on
 * the item triggers a geometry refresh, which recomputes the control location and then the local
 * bounds. A flag keeps nested geometry notifications from recursing. Dragging a control point
 * moves the whole item by the same offset.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Windows;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Implementation;


namespace Melnotro.Designer.PcbDrawing
{
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
    using Contracts;
    using System;

    public abstract class DataTableRandererBase : BoardDataRendererBase
    {
        /// <summary>
        /// Re-entrancy guard, true only while OnGeometryChanged is recomputing the control location
        /// and bounds.
        /// </summary>
        private bool calcingSize;
        public DataTableRandererBase(BoardDataDocumentItem item, IDrawingPageRenderer pageRenderer) : base(item, pageRenderer) { }

        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            // Only the first location is used, and the item is translated by how far that point
            // moved. For example, a point moving from (10,10) to (15,8) shifts Location by (5,-2).
            // An empty array throws from First.
            ControlPointData newPointLocation = locations.First();
            ControlPointData ctrlPoint = ControlPoints[newPointLocation.Index];
            Vector offset = newPointLocation.Location - ctrlPoint.Location;
            DrawingItem.Location += offset;
        }

        protected virtual bool HasRenderParams()
		{
			return true;
		}

		public override Rect GetBounds()
		{
			if (HasRenderParams())
			{
				return new Rect(DrawingItem.Location, new Size(100, 100));
			}
			
			return DefaultRect;

		}

		public override void UpdateBoundsAndMatrix() 
		{
			Rect r = GetBounds();
			// Bounds are kept in local coordinates, so the origin is zeroed and only the size from
			// GetBounds remains.
			r.Location = new Point(0, 0);
			Bounds = r;                                     
			Matrix = System.Windows.Media.Matrix.Identity;
		}

        protected void UpdateControlLocation()
		{
			var bounds = GetBounds();
		    
            // Shifts the canvas point by minus the bounds height on the y axis. For example, a
            // location mapped to (200,300) with height 100 gives (200,200).
            var controlPoint = PageRenderer.PointOnPageToCanvas(DrawingItem.Location).ToVector() + new Vector(0, -bounds.Height);
            
            this.ControlLocation = controlPoint.ToWindowsPoint();

			this.UpdateControlPoints();
		}

        protected override void HandleDrawingItemPropertyChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.HandleDrawingItemPropertyChange(sender, e);
            OnGeometryChanged(true);
        }

        protected override void UpdateTransform() { }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            if (!calcingSize) 
            {
                calcingSize = true;
                try
                {
                    this.UpdateControlLocation();
                    this.UpdateBoundsAndMatrix();
                }
                finally 
                {
                    calcingSize = false;
                }
            }
        }


        protected override void InternalRender(DrawingContextWrapper wrapper)
		{
			// Drawn at the local origin because Bounds starts at (0,0) and the matrix is identity.
			wrapper.DrawRectangle(new Rect(new Point(0,0), this.GetBounds().Size), new LineStyle(), new FillStyle() { Color = System.Windows.Media.Colors.Red });
		}
	}
}
