/*
 * Draws a comment thread as an on-screen annotation on a drawing page and lets its marked area be
 * moved by a control point. The constructor computes the control point and control location once,
 * then recomputes them on every PropertyChanged of the thread; Dispose removes that handler.
 * RenderToWrapper draws nothing on non-screen contexts. While the thread is active or being
 * placed, it draws freehand strokes, the marked area or a placing dot, and a connector to the
 * comment location; unless the thread is still being placed, it then draws a speech-bubble mark at
 * that location. A control point move shifts StartPoint and EndPoint together and marks the thread
 * modified, and OnEndEdit then sends the update to the server on a background task.
 */
namespace Melnotro.Designer.PcbDrawing
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
    using Melnotro.Designer.PcbDrawing.Interfaces;

    using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
    using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
    using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

    /// <summary>
    /// Draws only on screen. Its bounds for control placement are a fixed 50 by 50 box at
    /// StartPoint, whatever size the bubble is drawn at.
    /// </summary>
    internal class CommentsThreadRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Set by MEF composition, not by the constructor. Used to write moved coordinates back and
        /// to push edits to the server.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IDrawingCommentsService commentsService;

        /// <summary>
        /// Also set by MEF. DrawMark needs it to measure the bubble text, so drawing depends on
        /// composition having run.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// Base font and line sizes are in screen units. DrawMark multiplies them by 1 / zoom so
        /// the bubble keeps its on-screen size at any zoom.
        /// </summary>
        private readonly FontStyle commentFont
            = new FontStyle
                  {
                      Size = 12,
                      FamilyName = "Times New Roman"
                  };

        private readonly LineStyle commentLine
            = new LineStyle
                  {
                      Color = Colors.Black,
                      Thickness = 0.7
                  };

        /// <summary>
        /// Half-transparent (alpha 128) thick stroke for the area outline and for the connector to
        /// the comment location.
        /// </summary>
        private readonly LineStyle areaLine
            = new LineStyle
                  {
                      Color = Color.FromArgb(128, 100, 149, 237),
                      Thickness = 5
                  };

        private readonly LineStyle freehandLine
            = new LineStyle
                  {
                      Color = Colors.Red,
                      Thickness = 2
                  };

        /// <summary>
        /// Thinner stroke for the freehand line that is still being drawn, so it stands apart from
        /// finished strokes.
        /// </summary>
        private readonly LineStyle freehandStillDrawingLine
            = new LineStyle
                  {
                      Color = Colors.Red,
                      Thickness = 1
                  };

        /// <summary>
        /// Thick opaque stroke for the start-to-end line drawn when the area has no extent; with
        /// round caps it shows as a dot.
        /// </summary>
        private readonly LineStyle placingDotLine
            = new LineStyle
                  {
                      Color = Color.FromArgb(255, 100, 149, 237),
                      Thickness = 8
                  };

        private readonly FillStyle inactiveFill
            = new FillStyle
                  {
                      Color = Colors.White
                  };

        private readonly FillStyle activeFill
            = new FillStyle
                  {
                      Color = Color.FromRgb(100, 149, 237)
                  };

        private readonly Color inactiveTextColor = Colors.Black;
        /// <summary>
        /// Grey text for resolved threads that are not active; an active thread always gets white
        /// text on the blue fill.
        /// </summary>
        private readonly Color inactiveResolevedTextColor = Color.FromRgb(125, 125, 125);
        private readonly Color activeTextColor = Colors.White;

        /// <summary>
        /// Shown in the bubble when the thread text is null or empty, so the bubble always shows
        /// something.
        /// </summary>
        private readonly string emptyTextFiller = "#";

        /// <summary>
        /// Set when a control point move changes the area. OnEndEdit reads and clears it, so there
        /// is one server update per edit.
        /// </summary>
        private bool threadModified;

        public CommentsThreadRenderer(
            CommentsThreadItem thread,
            IDrawingPageRenderer pageRenderer)
            : base(thread, pageRenderer)
        {
            this.CommentThread = thread;

            // Builds the control points and control location before the handler is attached, so
            // both exist before the first property change arrives.
            this.OnGeometryChanged(true);

            // A change to any property of the thread, whatever its name, triggers a full geometry
            // update; Dispose detaches this handler.
            this.CommentThread.PropertyChanged += this.CommentThread_PropertyChanged;
        }

        public override DrawingDocumentItem DrawingItem => this.CommentThread;

        public CommentsThreadItem CommentThread { get; private set; }

        /// <summary>
        /// Besides the base work, rebuilds the control point list and moves the control location to
        /// the top-left of GetBounds, which is StartPoint.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            this.UpdateControlPoints();
            this.UpdateControlLocation();
        }

        /// <summary>
        /// Draws the speech bubble: a rounded box whose bottom sits one tail size above Location,
        /// with a triangular tail down to Location. Example: a measured text height of 16 gives a
        /// box height of 24, corner radius 4 and tail size 8, so the box spans from 32 to 8 canvas
        /// units above Location.
        /// </summary>
        private void DrawMark(DrawingContextWrapper context)
        {
            var text = !string.IsNullOrEmpty(this.CommentThread.Text) ? this.CommentThread.Text : this.emptyTextFiller;

            var localCommentFont = new FontStyle(this.commentFont, 1d / this.PageRenderer.ParentDocumentControl.ZoomLevel);
            var localMarkLine = new LineStyle(this.commentLine, 1d / this.PageRenderer.ParentDocumentControl.ZoomLevel);

            var location = this.PageRenderer.PointOnPageToCanvas(this.CommentThread.Location);

            double padding = 0;

            // The text is measured with an extra 'W' appended, so the box is wider than the text
            // by the width of a W; the 1.5 factor adds vertical room.
            var formattedText = this.textCachingService.GetFormattedText(text + 'W', localCommentFont, Colors.Black, Contracts.HorizontalAlignment.Left);
            var textSize = new Size(formattedText.Width, formattedText.Height * 1.5);

            var cornerRadius = textSize.Height / 6;

            var tailSize = textSize.Height / 3;

            // Padding is zero, so the box's left edge lies exactly at Location.X.
            var bounds = new Rect(
                location.X - padding,
                location.Y - textSize.Height - tailSize - padding,
                textSize.Width,
                textSize.Height);

            // The same box extended down by the tail, so its bottom edge is at Location.Y; the
            // tail points are taken from it.
            var boundsWithTail = new Rect(
                location.X - padding,
                location.Y - textSize.Height - tailSize - padding,
                textSize.Width,
                textSize.Height + tailSize);

            var fill = this.CommentThread.Active ? this.activeFill : this.inactiveFill;
            // Active takes precedence over resolved, so an active resolved thread still gets white
            // text.
            var currentTextColor = this.CommentThread.Active ? this.activeTextColor : this.CommentThread.Resolved ? this.inactiveResolevedTextColor : this.inactiveTextColor;

            context.DrawRoundedRectangle(
                bounds,
                new Size(cornerRadius, cornerRadius),
                localMarkLine,
                fill);

            var lineThickness = localMarkLine.Thickness;

            // Tail triangle: the tip at Location, a point up the left edge past the rounded
            // corner, and a point just inside the box bottom. That point is offset by the line
            // thickness so the fill covers the box border where the tail joins.
            var points = new[]
                             {
                                 new Point(boundsWithTail.Left, boundsWithTail.Bottom),
                                 new Point(boundsWithTail.Left, boundsWithTail.Bottom - tailSize - cornerRadius),
                                 new Point(boundsWithTail.Left + tailSize + lineThickness, boundsWithTail.Bottom - tailSize - lineThickness)
                             };

            var geometryWrapper = context.CreateStreamGeometry();
            geometryWrapper.BeginFigure(points[0], true, true);
            geometryWrapper.LineTo(points[1], true, true);
            geometryWrapper.LineTo(points[2], true, true);
            geometryWrapper.LineTo(points[0], true, true);
            // Filled without a pen so it hides the box's bottom-left corner and the border across
            // the tail opening; only the two outer tail edges are stroked afterwards.
            geometryWrapper.Draw(null, fill);

            context.DrawLine(points[0], points[1], localMarkLine, PenLineCap.Round, PenLineCap.Round);

            // The diagonal edge ends at the box bottom, tail size right and up from the tip, not
            // at the offset third vertex.
            context.DrawLine(points[0], new Point(boundsWithTail.Left + tailSize, boundsWithTail.Bottom - tailSize), localMarkLine, PenLineCap.Round, PenLineCap.Round);

            // Centred horizontally over the measured width. The top offset centres the text
            // vertically, e.g. (24 - 16) / 2 = 4 below the box top.
            context.DrawText(
                text,
                new Point(bounds.Left, bounds.Top + (bounds.Height - formattedText.Height) / 2),
                localCommentFont,
                currentTextColor,
                Contracts.HorizontalAlignment.Center,
                Contracts.VerticalAlignment.Top,
                textSize.Width);
        }

        /// <summary>
        /// Print and export contexts get nothing; the comment is an on-screen overlay only.
        /// </summary>
        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            if (!context.IsScreen)
            {
                return;
            }

            if (this.CommentThread.Active || this.CommentThread.IsBeingPlaced)
            {
                // Area and connector strokes get the 1 / zoom factor so they keep a constant
                // screen thickness.
                var localAreaLine = this.BackScaleLine(this.areaLine);

                if (this.CommentThread.FreehandDrawing != null)
                {
                    this.DrawFreehandLines(context, this.CommentThread.FreehandDrawing);
                }

                // When HasDistance holds for StartPoint and EndPoint, the area outline is drawn.
                // Otherwise a round-capped line from StartPoint to EndPoint marks the single
                // placed point.
                if (this.CommentThread.StartPoint.HasDistance(this.CommentThread.EndPoint))
                {
                    context.DrawRectangle(new Rect(this.PageRenderer.PointOnPageToCanvas(this.CommentThread.StartPoint), this.PageRenderer.PointOnPageToCanvas(this.CommentThread.EndPoint)), localAreaLine, null);
                }
                else if (this.CommentThread.IsBeingPlaced || this.CommentThread.Active)
                {
                    var localPlacingDotLine = this.BackScaleLine(this.placingDotLine);

                    context.DrawLine(this.PageRenderer.PointOnPageToCanvas(this.CommentThread.StartPoint), this.PageRenderer.PointOnPageToCanvas(this.CommentThread.EndPoint), localPlacingDotLine, PenLineCap.Round, PenLineCap.Round);
                }

                // The connector starts at the area corner nearest to Location. That corner is
                // found in page coordinates and converted to canvas afterwards, and the connector
                // is skipped when the corner has no distance to Location.
                var closestPoint = VectorGraphicsExtensions.ClosestVertex(new Rect(this.CommentThread.StartPoint, this.CommentThread.EndPoint), this.CommentThread.Location);

                if (closestPoint.HasDistance(this.CommentThread.Location))
                {
                    context.DrawLine(this.PageRenderer.PointOnPageToCanvas(closestPoint), this.PageRenderer.PointOnPageToCanvas(this.CommentThread.Location), localAreaLine, PenLineCap.Round, PenLineCap.Round);
                }
            }

            // While the thread is being placed, only the area and connector are shown; the bubble
            // appears once placement ends.
            if (!this.CommentThread.IsBeingPlaced)
            {
                this.DrawMark(context);
            }
        }

        /// <summary>
        /// Builds a LineStyle from the given one with the factor 1 / zoom, the same back-scaling
        /// DrawMark applies to its font and line.
        /// </summary>
        private LineStyle BackScaleLine(LineStyle lineStyle)
        {
            return new LineStyle(lineStyle, 1d / this.PageRenderer.ParentDocumentControl.ZoomLevel);
        }

        private void UpdateControlLocation()
        {
            var bounds = this.GetBounds();
            this.ControlLocation = bounds.TopLeft;
        }

        private void CommentThread_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnGeometryChanged(true);
        }

        /// <summary>
        /// With disposing false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.CommentThread != null)
            {
                this.CommentThread.PropertyChanged -= this.CommentThread_PropertyChanged;
                this.CommentThread = null;
            }

            base.Dispose(disposing);
        }

        private ControlPointData[] controlPoints;

        /// <summary>
        /// Offers one control point, index 0 at StartPoint, only when Location has distance from
        /// StartPoint; otherwise the list is empty. Listeners are notified in both cases.
        /// </summary>
        protected override void UpdateControlPoints()
        {
            if (this.CommentThread.Location.HasDistance(this.CommentThread.StartPoint))
            {
                this.controlPoints
                    = new[]
                          {
                              new ControlPointData
                                  {
                                      Index = 0,
                                      Location = this.CommentThread.StartPoint
                                  }
                          };
            }
            else
            {
                this.controlPoints = new ControlPointData[0];
            }
            
            this.OnControlPointsChanged();
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored array.
        /// </summary>
        public override ControlPointData[] ControlPoints => this.controlPoints.ToArray();

        /// <summary>
        /// Reads only the first point, and only if it is marked active. The move is applied to both
        /// StartPoint and EndPoint, so the area keeps its size: dragging StartPoint from (10, 10)
        /// to (15, 12) moves an EndPoint of (30, 30) to (35, 32). Location is not moved.
        /// </summary>
        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            if (points.Length == 0 || !points[0].Active)
            {
                return;
            }

            var delta = points[0].Location - this.CommentThread.StartPoint;
            this.CommentThread.StartPoint += delta;
            this.CommentThread.EndPoint += delta;

            // Writes the new coordinates back through the service; the server is updated only
            // later, in OnEndEdit.
            this.commentsService.SetCoordinatesBack(this.CommentThread);

            this.threadModified = true;
        }

        /// <summary>
        /// The server update runs on a thread-pool task that is not awaited, so OnEndEdit returns
        /// at once and the flag is cleared before the update finishes.
        /// </summary>
        public override void OnEndEdit()
        {
            base.OnEndEdit();

            if (this.threadModified)
            {
                Task.Run(() => 
                    { 
                        this.commentsService.UpdateThreadOnServer(CommentThread.ProjectGuid, CommentThread.CommentId); 
                    });
                this.threadModified = false;
            }
        }

        /// <summary>
        /// A fixed 50 by 50 box at StartPoint, not the bubble's drawn size; UpdateControlLocation
        /// uses its top-left corner.
        /// </summary>
        public override Rect GetBounds()
        {
            return new Rect(this.CommentThread.StartPoint, new Size(50, 50));
        }

        /// <summary>
        /// No alignment points are offered.
        /// </summary>
        public override AlignmentPoint[] GetAlignmentPoints()
        {
            return new AlignmentPoint[0];
        }

        /// <summary>
        /// Each stroke is a sequence of page points joined segment by segment, so a stroke with a
        /// single point draws nothing. The stroke equal to ActiveLine uses the thinner in-progress
        /// style.
        /// </summary>
        private void DrawFreehandLines(DrawingContextWrapper context, ICommentFreehandDrawing freehandDrawing)
        {
            foreach (var drawinglines in freehandDrawing.Lines)
            {
                var lineStyle = drawinglines == freehandDrawing.ActiveLine ? this.BackScaleLine(this.freehandStillDrawingLine) : this.BackScaleLine(this.freehandLine);

                Point? prevFreehandPoint = null;
                foreach (var freehandPoint in drawinglines)
                {
                    if (prevFreehandPoint != null)
                    {
                        context.DrawLine(this.PageRenderer.PointOnPageToCanvas(prevFreehandPoint.Value), this.PageRenderer.PointOnPageToCanvas(freehandPoint), lineStyle, PenLineCap.Round, PenLineCap.Round);
                    }

                    prevFreehandPoint = freehandPoint;
                }
            }
        }
    }
}
