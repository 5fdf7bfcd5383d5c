/*
 * Shows a bitmap of the board stretched over the rectangle given by the view's location, width and
 * height, rotated about its centre. View property changes and board projection changes recompute
 * the control points, the canvas control location, and the local bounds and rotation matrix. The
 * four corner control points sit on the rotated corners. Dragging one corner resizes the rectangle
 * against its diagonal partner, optionally keeping the picture's aspect ratio, while a drag with
 * every point active moves the view. Rendering wraps the bitmap and the child items in the
 * rotation matrix, with an extra page offset when exporting.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel.Composition;
using System.ComponentModel;

using Melnotro.Common.Core;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Composition;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.MefServices;
using Melnotro.Designer.PcbDrawing.Implementation.View;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Contracts.Session;
using Melnotro.Designer.PcbDrawing.Implementation.Session;
using Color = System.Windows.Media.Color;

namespace Melnotro.Designer.PcbDrawing;

class BoardRealisticViewRenderer : BoardDataRendererBase
{
    [Import] private IMeasurementUnitsService measurementUnitsService;

    /// <summary>
    /// Corner handles with indices 0 to 3 for top-left, top-right, bottom-right and bottom-left,
    /// rebuilt by UpdateControlPoints.
    /// </summary>
    private ControlPointData[] controlPoints;

    public BoardRealisticViewRenderer(BoardRealisticView view, IDrawingPageRenderer pageRenderer)
        : base(view, pageRenderer)
    {
        View = view;
        View.PropertyChanged += HandleViewPropertyChanged;
        OnGeometryChanged(true);
    }

    protected override void Dispose(bool disposing)
    {
        // The base is disposed first; the handler is then removed and View is cleared.
        base.Dispose(disposing);
        if (disposing)
        {
            View.PropertyChanged -= HandleViewPropertyChanged;
            View = null;
        }
    }

    public override DrawingDocumentItem DrawingItem => View;

    public override void UpdateBoundsAndMatrix()
    {
        Rect unrotatedBounds = GetBoundsUnrotated();
        // Bounds are local: the view's size placed at (0, 0). The matrix rotates about that
        // rectangle's centre, so a 40 by 20 view pivots at (20, 10).
        Bounds = new Rect(new Point(0, 0), unrotatedBounds.Size);
        Matrix = GetRotationTransform(Bounds).Value;
    }

    public BoardRealisticView View { get; private set; }


    void UpdateControlLocation()
    {
        Rect bounds = this.GetBoundsUnrotated();
        Rect controlBounds = PageRenderer.RectOnPageToCanvas(bounds);
        ControlLocation = controlBounds.TopLeft;
    }

    public override void OnGeometryChanged(bool invalidate)
    {
        base.OnGeometryChanged(invalidate);
        UpdateControlPoints();
        UpdateControlLocation();
        UpdateBoundsAndMatrix();
    }

    protected override void UpdateTransform()
    {
        // not used
    }

    protected override void InternalRender(DrawingContextWrapper context)
    {
        if (View.Picture == null)
        {
            return;
        }
        // The bitmap fills the local rectangle at the origin, matching Bounds, so the pushed
        // matrix supplies the rotation and placement.
        Rect drawRect = new Rect(new Point(0, 0), this.GetBoundsUnrotated().Size);

        // Any disposable handed back through the ref argument is disposed straight after the draw.
        IDisposable oldTransparencyLevel = null;
        context.DrawBitmap(drawRect, View.Picture, ref oldTransparencyLevel);
        oldTransparencyLevel?.Dispose();
    }

    public override void RenderToWrapper(DrawingContextWrapper wrapper)
    {
        Rect bounds = this.GetBoundsUnrotated();

        Matrix matrix = Matrix;

        // When exporting, the matrix is also translated to the item's top-left on the canvas,
        // offset by minus its height in Y.
        if (wrapper.IsExport)
        {
            var translationVector = (PageRenderer.PointOnPageToCanvas(bounds.TopLeft).ToVector()) + new Vector(0, -bounds.Height);
            matrix.Translate(translationVector.X, translationVector.Y);
        }

        // The push is paired with the pop in finally, so the wrapper's transform stack stays
        // balanced even if drawing throws.
        wrapper.PushTransform(new MatrixTransform(matrix));

        try
        {
            // The transparent hit-test rectangle is drawn only on screen.
            if (wrapper.IsScreen)
            {
                wrapper.DrawRectangle(new Rect(new Point(), bounds.Size), null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });
            }

            InternalRender(wrapper);

            this.RenderChildren(new RenderContext(wrapper, wrapper.IsExport, matrix, matrix.Inverted()));
        }
        finally
        {
            wrapper.PopTransform();
        }
    }

    private void HandleViewPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only a location change can keep the cached rendering; every other property change
        // invalidates it.
        bool canKeepCache = false;
        if (e.PropertyName == nameof(View.Location))
        {
            this.ControlLocation = View.Location;
            canKeepCache = true;
        }

        OnGeometryChanged(!canKeepCache);
    }

    protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
    {
        // Only projection changes matter for this view.
        if (e.HasChanged(BoardDataInformationType.Projection))
        {
            OnGeometryChanged(true);
        }
    }

    protected override void UpdateControlPoints()
    {
        Rect bounds = GetBoundsUnrotated();
        // GetRotationTransform turns by the negated view rotation, so its inverse carries the
        // unrotated corners to where they appear on the rotated picture.
        GeneralTransform transform = GetRotationTransform(bounds).Inverse;

        controlPoints = new ControlPointData[]
        {
            new()
            {
                Index = 0,
                Location = transform.Transform(bounds.TopLeft),
            },
            new()
            {
                Index = 1,
                Location = transform.Transform(bounds.TopRight),
            },
            new()
            {
                Index = 2,
                Location = transform.Transform(bounds.BottomRight),
            },
            new()
            {
                Index = 3,
                Location = transform.Transform(bounds.BottomLeft),
            },
        };
        OnControlPointsChanged();
    }

    /// <summary>
    /// Callers get a new array each time, so replacing its entries leaves the field unchanged.
    /// </summary>
    public override ControlPointData[] ControlPoints => controlPoints.ToArray();

    private RotateTransform GetRotationTransform(Rect bounds)
    {
        Point rotationPoint = bounds.Location + (Vector)bounds.Size * 0.5;
        return new RotateTransform(-RotationHelper.GetViewRotationValue(View.Rotation), rotationPoint.X, rotationPoint.Y);
    }
    private Rect GetBoundsUnrotated()
    {
        return new Rect(View.Location, new Size(View.Width, View.Height));
    }

    public override Rect GetBounds()
    {
        Rect boundsUnrotated = GetBoundsUnrotated();
        return GetRotationTransform(boundsUnrotated).TransformBounds(boundsUnrotated);
    }

    private Rect GetNewBounds(ControlPointData[] points)
    {
        // The first active point picks which diagonal to use, and First throws if no point is
        // active. A Rect built from two points accepts them in any order, so dragging past the
        // opposite corner still gives a positive size.
        ControlPointData activePoint = points.First(static p => p.Active);
        Rect rect;
        switch (activePoint.Index)
        {
            case 0:
            case 2:
                rect = new Rect(points[0].Location, points[2].Location);
                break;
            case 1:
            case 3:
                rect = new Rect(points[1].Location, points[3].Location);
                break;
            default:
                throw new Exception();
        }
        // A side shorter than 1 mm is inflated by that amount on each side, so it grows by twice
        // the minimum while its centre stays put.
        double minSize = measurementUnitsService.MmsToPoints(1);
        rect.Inflate(rect.Width < minSize ? minSize : 0, rect.Height < minSize ? minSize : 0);
        return rect;
    }

    public override void ApplyControlPointLocations(ControlPointData[] points)
    {
        ControlPointData[] pointsTranslated = new ControlPointData[points.Length];
        Array.Copy(points, pointsTranslated, points.Length);

        // Nothing changes unless exactly four points are given and a picture exists; all edits go
        // to the copied array.
        if (!(pointsTranslated.Length == 4 && View.Picture != null))
        {
            return;
        }
        // When not every point is active, the active corner resizes the item; when all are active,
        // the item is moved instead.
        if (!pointsTranslated.All(static x => x.Active))
        {
            if (View.MaintainAspectRatio)
            {
                // With the aspect ratio kept, the points are first turned back into the unrotated
                // frame about the centre of the new rectangle.
                RotateTransform rotation = GetRotationTransform(GetNewBounds(pointsTranslated));

                for (int i = 0; i < pointsTranslated.Length; i++)
                {
                    pointsTranslated[i].Location = rotation.Transform(pointsTranslated[i].Location);
                }

                Rect rect = GetNewBounds(pointsTranslated);
                double aspectRatio = (double)View.Picture.Width / View.Picture.Height;
                if (!MathService.AreCloseToEqual(rect.Width / rect.Height, aspectRatio))
                {
                    // The width becomes Height times the picture's ratio, and the offset keeps
                    // fixed the side opposite the dragged corner. For example, 100 by 50 at ratio
                    // 1.5 gives inflateX = −12.5 and a width of 75. Dragging a left corner (0 or
                    // 3) shifts X by a further 12.5 so the right edge stays; otherwise the left
                    // edge stays.
                    double inflateX = (-rect.Width + rect.Height * aspectRatio) / 2;
                    rect.Inflate(inflateX, 0);
                    if (pointsTranslated[0].Active || pointsTranslated[3].Active)
                    {
                        rect.Offset(-inflateX, 0);
                    }
                    else
                    {
                        rect.Offset(inflateX, 0);
                    }
                }

                // The corners are rewritten from the adjusted rectangle and then turned back into
                // the rotated frame.
                pointsTranslated[0].Location = rect.TopLeft;
                pointsTranslated[1].Location = rect.TopRight;
                pointsTranslated[2].Location = rect.BottomRight;
                pointsTranslated[3].Location = rect.BottomLeft;


                for (int i = 0; i < pointsTranslated.Length; i++)
                {
                    pointsTranslated[i].Location = rotation.Inverse.Transform(pointsTranslated[i].Location);
                }
            }

            {
                // The dragged point's diagonal pair is unrotated, and the rectangle between the
                // two points gives the new location and size.
                RotateTransform rotation = GetRotationTransform(GetNewBounds(pointsTranslated));
                Point topLeft, bottomRight;
                if (pointsTranslated[0].Active || pointsTranslated[2].Active)
                {
                    topLeft = rotation.Transform(pointsTranslated[0].Location);
                    bottomRight = rotation.Transform(pointsTranslated[2].Location);
                }
                else
                {
                    topLeft = rotation.Transform(pointsTranslated[1].Location);
                    bottomRight = rotation.Transform(pointsTranslated[3].Location);
                }
                Rect rect = new Rect(topLeft, bottomRight);

                View.Location = rect.Location;
                View.Width = rect.Width;
                // With the aspect ratio kept, this call leaves Height as it is and writes only
                // Location and Width.
                if (!View.MaintainAspectRatio)
                {
                    View.Height = rect.Height;
                }
            }
        }
        else
        {
            // The delta between point 0 and the current handle with the same index is added to the
            // view location.
            var activePoint = pointsTranslated[0];
            var oldPoint = ControlPoints[activePoint.Index];
            Vector delta = activePoint.Location - oldPoint.Location;

            View.Location = View.Location + delta;
        }
    }
}
