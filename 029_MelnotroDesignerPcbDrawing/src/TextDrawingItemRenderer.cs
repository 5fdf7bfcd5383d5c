/*
 * Draws a text document item inside its Rect and maps its four corner handles back to Rect and
 * Rotation, using the same scheme as the rectangle renderer. The constructor computes geometry at
 * once. It then subscribes to the item, to its document's property and option changes, to board
 * data changes and to project change notifications. Each relevant event runs OnGeometryChanged,
 * which rebuilds the handles and ControlLocation. Rendering resolves document parameters in the
 * text through the imported parameter service, then hands the result, font, alignment and rotation
 * to TextRenderingHelper together with the imported caching service.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    internal class TextDrawingItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Passed to TextRenderingHelper on each render.
        /// </summary>
        [Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// Resolves parameters in Text.Text before rendering. Both imports are used only in
        /// RenderToWrapper, never in the constructor's geometry update.
        /// </summary>
        [Import]
        private IDocumentParameterService documentParameterService;

        /// <summary>
        /// Filled in the constructor through OnGeometryChanged, so ControlPoints can be read right
        /// after construction. Index 0 to 3 means top-left, top-right, bottom-right and
        /// bottom-left.
        /// </summary>
        private ControlPointData[] controlPoints;

        public TextDrawingItemRenderer(TextDocumentItem text, IDrawingPageRenderer pageRenderer)
            : base(text, pageRenderer)
        {
            Text = text;
            // Runs before any handler is attached, and UpdateControlPoints reads Text.Rect.
            OnGeometryChanged(true);
            if(Text != null)
            {
                Text.PropertyChanged += Text_PropertyChanged;
                if(Text.Document != null)
                {
                    Text.Document.PropertyChanged += Document_PropertyChanged;
                    Text.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
                }
            }
            // Subscribes only when Text, its Document and BoardData are all non-null.
            SubscribeBoardDataChanges();
            UI.OnProjectChangedNotificationReceived += UI_OnProjectChangedNotificationReceived;
        }

        private void UI_OnProjectChangedNotificationReceived(object sender, DxpNotificationEventArgs e)
        {
            OnGeometryChanged(true);
        }

        protected override void Dispose(bool disposing)
        {
            // The item and board data handlers are removed only when Text is non-null. The project
            // notification handler is removed in every case.
            base.Dispose(disposing);
            if (disposing)
            {
                if (Text != null)
                {
                    UnSubscribeBoardDataChanges();
                    Text.PropertyChanged -= Text_PropertyChanged;
                    if (Text.Document != null)
                    {
                        Text.Document.PropertyChanged -= Document_PropertyChanged;
                        Text.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                    }
                }
                UI.OnProjectChangedNotificationReceived -= UI_OnProjectChangedNotificationReceived;
            }
        }

        private void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            OnGeometryChanged(true);
        }

        private void SubscribeBoardDataChanges()
        {
            var boardData = Text?.Document?.BoardData;
            if (boardData != null)
                boardData.DataChanged += BoardDataChanged;
        }

        private void UnSubscribeBoardDataChanges()
        {
            // Reads BoardData again at disposal time, so the handler is taken off whatever object
            // is returned now.
            var boardData = Text?.Document?.BoardData;
            if (boardData != null)
                boardData.DataChanged -= BoardDataChanged;
        }

        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // A document font change matters only for items that use the document font. Scale and
            // AssemblyVariant changes always refresh.
            if((e.PropertyName == "FontStyle" && Text.UseDocumentFont) || e.PropertyName == "Scale" || e.PropertyName == "AssemblyVariant")
            {
                this.OnGeometryChanged(true);
            }
        }

        public override DrawingDocumentItem DrawingItem { get { return Text; } }
        public TextDocumentItem Text { get; private set; }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            UpdateControlPoints();
            UpdateControlLocation();
        }

        public override void RenderToWrapper(DrawingContextWrapper context)
        {
            // Uses the document-wide font when UseDocumentFont is set, otherwise the item's own
            // font.
            var font = Text.UseDocumentFont ? Text.Document.DocumentOptions.FontStyle : Text.Font;
            var textToRender = documentParameterService.ProcessParameters(Text.Text, Text);
            // validText is true when the processed text is null, empty or whitespace. In that case
            // screen contexts show the unprocessed Text.Text instead, and every context draws in
            // LightGray; other contexts draw the blank result.
            var validText = string.IsNullOrWhiteSpace(textToRender);
            if (validText && context is ScreenDrawingContextWrapper)
                textToRender = Text.Text;
            var color = validText ? Colors.LightGray : Text.Color;
            // The unrotated Rect is mapped to the canvas, and rotation is passed to the helper
            // separately, with zero offsets.
            var rectOnScreen = PageRenderer.RectOnPageToCanvas(this.CalculateBoundsImpl());

            TextRenderingHelper.Render(context,
                textCachingService,
                textToRender,
                rectOnScreen,
                0, 0,
                Text.ClipToBounds,
                Text.Rotation,
                color,
                font,
                Text.VerticalAlignment,
                Text.HorizontalAlignment,
                Text.FillStyle);
        }

        private void UpdateControlLocation()
        {
            // ControlLocation is the top-left of the unrotated Rect, not of the rotated box that
            // GetBounds returns.
            var bounds = this.CalculateBoundsImpl();
            this.ControlLocation = bounds.TopLeft;
        }

        private void Text_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnGeometryChanged(true);
        }

        private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other document properties are ignored here.
            if(e.PropertyName == "Parameters" || e.PropertyName == "SourceDocumentName")
            {
                OnGeometryChanged(true);
            }
        }

        protected override void UpdateControlPoints()
        {
            var bounds = Text.Rect;
            // The inverse turns by plus Rotation about the center, placing each unrotated corner
            // where it appears on the page.
            var transform = GetRotationTransform(bounds).Inverse;
            controlPoints = new ControlPointData[]
            {
                new ControlPointData() { Index = 0, Location = transform.Transform(bounds.TopLeft)},
                new ControlPointData() { Index = 1, Location = transform.Transform(bounds.TopRight)},
                new ControlPointData() { Index = 2, Location = transform.Transform(bounds.BottomRight)},
                new ControlPointData() { Index = 3, Location = transform.Transform(bounds.BottomLeft)},
            };
            OnControlPointsChanged();
        }

        /// <summary>
        /// Returns a new array on each call.
        /// </summary>
        public override ControlPointData[] ControlPoints { get { return controlPoints.ToArray(); } }

        private Rect CalculateBoundsImpl()
        {
            return this.Text.Rect;
        }

        private RotateTransform GetRotationTransform(Rect bounds)
        {
            var center = bounds.Location + ((Vector)bounds.Size) * 0.5;
            // For Rect (2,2,6,4) the center is (5,4).
            return new RotateTransform(- Text.Rotation, center.X, center.Y);
        }

        public override Rect GetBounds()
        {
            var rect = Text.Rect;
            var transform = GetRotationTransform(rect);
            // Axis-aligned box around the rotated text. A 6 by 4 rect at 90 degrees gives a 4 by 6
            // box about the same center.
            return transform.TransformBounds(rect);
        }

        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            if (points.Length == 4)
            {
                // When all handles move together, rotation is set from the left edge vector
                // measured against (0,1). A bottom-left straight below the top-left gives 0.
                if (points.All(x => x.Active))
                {
                    var diff = points[3].Location - points[0].Location;
                    Text.Rotation = - Vector.AngleBetween(diff, new Vector(0, 1));
                }
                // Rotation is set first because the transform reads it. The transform then undoes
                // that rotation about the center of the new diagonal.
                var matrix = GetRotationTransform(GetNewBounds(points));
                Point tl;
                Point br;
                // An active handle 0 or 2 selects diagonal 0–2, otherwise 1–3. Rect(Point, Point)
                // normalizes either pair.
                if (points[0].Active || points[2].Active)
                {
                    tl = matrix.Transform(points[0].Location);
                    br = matrix.Transform(points[2].Location);
                }
                else
                {
                    tl = matrix.Transform(points[1].Location);
                    br = matrix.Transform(points[3].Location);
                }
                this.Text.Rect = new Rect(tl, br);
            }
        }

        private Rect GetNewBounds(ControlPointData[] points)
        {
            // The nullable cast lets FirstOrDefault report that no handle is active, in which case
            // diagonal 0–2 is used.
            var a = points.Cast<ControlPointData?>().FirstOrDefault(p => p.Value.Active);
            if (!a.HasValue)
                return new Rect(points[0].Location, points[2].Location);
            switch (a.Value.Index)
            {
                case 0:
                case 2:
                    return new Rect(points[0].Location, points[2].Location);

                case 1:
                case 3:
                    return new Rect(points[1].Location, points[3].Location);
                default:
                    // Indices outside 0 to 3 are not expected.
                    throw new Exception();
            }
        }
    }
}
