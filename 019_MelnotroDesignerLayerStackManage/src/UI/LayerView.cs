/*
 * Draws a single layer of a stack and answers questions about it. Its height follows the layer's
 * display thickness. Signal layers are drawn as a row of short segments and other layers as one
 * bar, in flat or three-dimensional style. The parent is expected to be an IStackView, which
 * supplies the stack position, export flags and text-column widths. The view watches the assigned
 * Layer for DielectricType changes, and unsubscribes on reassignment and on dispose.
 */
using System;
using Melnotro.Designer.LayerStackManager;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.Drawing;
using System.ComponentModel;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class LayerView : EditorView, ILayerView
    {
        #region Imports

        [Import]
        private IStackLayoutService stackLayoutService;

        [Import]
        private IStackupAppearanceService stackupAppearanceService;

        #endregion

        #region ILayerView Implementation

        #region Properties

        public Layer Layer
        {
            get
            {
                return layer;
            }
            set
            {
                if (layer == value)
                {
                    return;
                }
                // The old layer is unsubscribed before switching, so a replaced layer no longer
                // triggers repaints of this view.
                if (layer != null)
                {
                    layer.PropertyChanged -= Layer_PropertyChanged;
                }
                layer = value;
                if (layer != null)
                {
                    layer.PropertyChanged += Layer_PropertyChanged;
                }
                OnLayerChanged();
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            // Only selection changes trigger a repaint; IsStackSelected and CopyToClipboardMode
            // just store the flag, and their effect appears on the next paint.
            set
            {
                if (this.isSelected == value)
                {
                    return;
                }
                this.isSelected = value;
                Refresh();
            }
        }

        public bool IsStackSelected
        {
            get
            {
                return this.isStackSelected;
            }
            set
            {
                if (this.isStackSelected == value)
                {
                    return;
                }
                this.isStackSelected = value;
            }
        }

        public bool CopyToClipboardMode
        {
            get
            {
                return this.copyToClipboardMode;
            }
            set 
            {
                if (this.copyToClipboardMode == value)
                {
                    return;
                }
                this.copyToClipboardMode = value;
            }
        }

        #endregion

        /// <summary>
        /// Width in pixels of the layer name in the scene font; the stack view can use it to size
        /// the name column.
        /// </summary>
        public int GetLayerNameTextWidth() => TextRenderer.MeasureText(this.Layer.Name, this.Scene.Font).Width;

        public int GetLayerThicknessTextWidth() => TextRenderer.MeasureText(this.stackupAppearanceService.GetLayerThicknessText(this.Layer), this.Scene.Font).Width;

        #endregion

        #region Events

        #region Layer

        private void Layer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Update the view when the dielectric type changes
            if (e.PropertyName == nameof(DielectricLayer.DielectricType))
            {
                this.Refresh();
            }
        }

        #endregion
        
        #region MasterStack

        private void MasterStack_DisplayMeasurementSystemChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && layer != null)
            {
                layer.PropertyChanged -= Layer_PropertyChanged;
            }
            base.Dispose(disposing);
        }
        #region Layout, Size and Location

        protected override void OnLayout()
        {
            base.OnLayout();
        }

        #endregion

        #region HitTest

        /// <summary>
        /// In 3D mode the drawn layer reaches LayerDepth pixels below its bounds, so the clickable
        /// area is made that much taller.
        /// </summary>
        protected override Rectangle HitTestRectangle
        {
            get
            {
                if (GraphicsMode == GraphicsViewMode.TwoDimensional)
                {
                    return base.HitTestRectangle;
                }
                var dimensions = stackLayoutService.LayoutDimensions;
                return new Rectangle(default(Point), new Size(Size.Width, Size.Height + dimensions.LayerDepth));
            }
        }

        #endregion

        /// <summary>
        /// Draws one box for a layer or segment. The track flag marks signal segments: their side
        /// face sticks out to the right, instead of the front face being narrowed by the depth.
        /// </summary>
        private void DrawLayerBox(PaintEventArgs e, Brush brush, Pen borderPen, Rectangle rectangle, bool track, Brush topFaceBrush)
        {
            if (GraphicsMode == GraphicsViewMode.TwoDimensional)
            {
                e.Graphics.FillRectangle(brush, rectangle);
                // DrawRectangle covers one pixel more than its size, so the rectangle is shrunk to
                // keep the border inside the fill. Boxes of 2 pixels or less get no border.
                if (rectangle.Height > 2)
                {
                    rectangle.Width -= 1;
                    rectangle.Height -= 1;
                    e.Graphics.DrawRectangle(borderPen, rectangle);
                }
            }
            else
            {
                var matrics = stackLayoutService.LayoutDimensions;
                var height = matrics.LayerDepth;
                // The front face moves down by the depth and, unless it is a track, loses that
                // much width. Example: box (0,10,100,4) with depth 3 gives a front face of
                // (0,13,97,4).
                Rectangle threeDRect = new Rectangle(rectangle.Location + new Size(0, height), new Size(rectangle.Size.Width - (track ? 0 : height), rectangle.Size.Height));

                e.Graphics.FillRectangle(brush, threeDRect);
                threeDRect.Width -= 1;
                threeDRect.Height -= 1;
                e.Graphics.DrawRectangle(borderPen, threeDRect);

                // A parallelogram joining the top edge of the original box to the top of the
                // shifted front face forms the visible top.
                var topFace = new Point[]
                {
                    new Point(threeDRect.Left + height, rectangle.Top),
                    new Point(rectangle.Right + (track ? height : 0) - 1, rectangle.Top),
                    new Point(threeDRect.Right - 1, rectangle.Top + height),
                    new Point(threeDRect.Left, rectangle.Top + height)
                };

                // The right-hand side face joins the front face's right edge to the box's right
                // edge, shifted up by the depth.
                var sidePoints = new Point[]{
                    new Point(threeDRect.Right, rectangle.Top + height),
                    new Point(rectangle.Right + (track ? height : 0) - 1, rectangle.Top),
                    new Point(rectangle.Right + (track ? height : 0) - 1, rectangle.Top + rectangle.Height),
                    new Point(threeDRect.Right, rectangle.Top + height + rectangle.Height)};

                e.Graphics.FillPolygon(brush, sidePoints);
                e.Graphics.FillPolygon(topFaceBrush, topFace);
                e.Graphics.DrawPolygon(borderPen, topFace);
                e.Graphics.DrawLine(borderPen, sidePoints[1], sidePoints[2] - new System.Drawing.Size(0, 1));
                e.Graphics.DrawLine(borderPen, sidePoints[2], sidePoints[3] - new System.Drawing.Size(0, 1));
            }
        }
        #region Paint and Refresh

        protected override void OnPaint(PaintEventArgs e)
        {
            IStackLayoutDimensions dimensions = stackLayoutService.LayoutDimensions;
            int leftSideOffset = 0;
            var stackView = (IStackView)Parent;
            // Position of the parent stack among the master stack's filtered substacks. Index 0 is
            // the stack that gets the text columns in clipboard mode.
            int layerIndex = stackView.Stack.MasterStack.FilteredSubstacks.IndexOf(stackView.Stack);

            if (CopyToClipboardMode && layerIndex == 0)
            {
                // Reserves room on the left for the name column, a gap, the thickness column and
                // another gap, using the widest values in the stack so all rows line up.
                leftSideOffset = stackView.GetMaximumLayerNameTextWidth() + dimensions.SpacingBetweenLayerNameAndThicknessText + stackView.GetMaximumLayerThicknessTextWidth() + dimensions.SpacingBetweenThicknessTextAndLayer;
            }
            // The selection highlight is left out of image exports and clipboard copies.
            if (IsSelected && !stackView.ImageExportMode && !CopyToClipboardMode)
            {
                Color brushColor = SystemColors.ControlLight;
                if (GraphicsMode == GraphicsViewMode.TwoDimensional)
                {
                    Rectangle rect = new Rectangle(Point.Empty, Size);
                    using (SolidBrush brush = new SolidBrush(brushColor))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                }
                else
                {
                    // A hexagon covering the front area plus the depth offset, so the highlight
                    // fits the 3D outline of the layer.
                    Point[] threeDRect = new Point[6];
                    threeDRect[0] = new Point(dimensions.LayerDepth, 0);
                    threeDRect[1] = new Point(Size.Width, 0);
                    threeDRect[2] = new Point(Size.Width, Size.Height);
                    threeDRect[3] = new Point(Size.Width - dimensions.LayerDepth, Size.Height + dimensions.LayerDepth);
                    threeDRect[4] = new Point(0, Size.Height + dimensions.LayerDepth);
                    threeDRect[5] = new Point(0, dimensions.LayerDepth);

                    using (SolidBrush brush = new SolidBrush(brushColor))
                    {
                        e.Graphics.FillPolygon(brush, threeDRect);
                    }
                }
            }

            if (CopyToClipboardMode && layerIndex == 0)
            {
                var layerNameLocation = ConvertFromChildToParent(new Point(0, (Size.Height - this.Scene.Font.Height) / 2), this, Scene.RootView);
                TextRenderer.DrawText(e.Graphics, Layer.Name, Scene.Font, layerNameLocation, SystemColors.ControlText);
                TextRenderer.DrawText(e.Graphics, stackupAppearanceService.GetLayerThicknessText(Layer), Scene.Font, layerNameLocation + new Size(stackView.GetMaximumLayerNameTextWidth() + dimensions.SpacingBetweenLayerNameAndThicknessText, 0), SystemColors.ControlText);
            }

            Color color = stackupAppearanceService.GetLayerColor(Layer);
            // The border is drawn halfway between the layer color and black; in 3D the top face is
            // halfway to white.
            Color borderColor = InterpolationUtilities.Lerp(color, Color.Black, 0.5);
            using (var brush = new SolidBrush(color))
            using (var borderPen = new Pen(borderColor))
            {
                Brush topFaceBrush = null;
                if (GraphicsMode == GraphicsViewMode.ThreeDimensional)
                {
                    topFaceBrush = new SolidBrush(InterpolationUtilities.Lerp(color, Color.White, 0.5));
                }

                try
                {
                    var displayThicknessPercentage = stackupAppearanceService.GetLayerDisplayThickness(Layer);

                    // Bar height is a fraction of the view height, with a minimum of 2 pixels.
                    // Example: height 20 at 0.25 gives 5.
                    var thickness = (int)(Size.Height * displayThicknessPercentage);
                    if (thickness < 2)
                    {
                        thickness = 2;
                    }

                    if (Layer is SignalLayer)
                    {
                        // Segments are one and a half times the thickness wide and spaced two
                        // segment widths apart. Example: thickness 5 gives width 7 and step 14, so
                        // a view 100 wide holds 7 segments starting at x = 7, 21, 35, and so on.
                        int segmentWidth = thickness + thickness / 2;
                        int segmentDelta = segmentWidth * 2;
                        int segmentCount = Size.Width / segmentDelta;
                        for (int i = 0; i < segmentCount; i++)
                        {
                            var rectangle = new Rectangle(new Point(leftSideOffset + segmentWidth + i * segmentDelta, (Size.Height - thickness) / 2), new Size(segmentWidth, thickness));
                            // In 3D mode segments stop before their right edge passes the area
                            // kept free for the depth.
                            if (GraphicsMode == GraphicsViewMode.ThreeDimensional && rectangle.Right > Size.Width - dimensions.LayerDepth + leftSideOffset)
                            {
                                break;
                            }
                            DrawLayerBox(e, brush, borderPen, rectangle, true, topFaceBrush);
                        }
                    }
                    else
                    {
                        // Non-signal layers are one bar across the full width, centred vertically.
                        var rectangle = new Rectangle(new Point(leftSideOffset, (Size.Height - thickness) / 2), new Size(Size.Width, thickness));
                        DrawLayerBox(e, brush, borderPen, rectangle, false, topFaceBrush);
                    }
                }
                finally
                {
                    if (topFaceBrush != null)
                    {
                        topFaceBrush.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// A 3D layer draws outside its own rectangle, so the parent's whole area is invalidated
        /// instead.
        /// </summary>
        public override void Refresh()
        {
            if (GraphicsMode == GraphicsViewMode.ThreeDimensional)
            {
                Parent.Refresh();
            }
            else
            {
                base.Refresh();
            }
        }

        protected override void OnAnyParentLocationChanged()
        {
            base.OnAnyParentLocationChanged();
        }

        #endregion

        #region GetPreferredSize

        /// <summary>
        /// The preferred size comes straight from the shared layout dimensions, so every layer view
        /// asks for the same size.
        /// </summary>
        protected override Size GetPreferredSize()
        {
            var dimensions = stackLayoutService.LayoutDimensions;
            return new Size(dimensions.LayerWidth, dimensions.LayerThickness);
        }

        #endregion

        #endregion

        #region Constructor

        public LayerView()
        {

        }
        #endregion

        private void OnLayerChanged()
        {
        }

        #region Fields
        private Layer layer = null;
        private bool isSelected = false;
        private bool isStackSelected = false;
        private bool copyToClipboardMode = false;

        #endregion
    }
}
