using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Dxp;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Missing;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Drawing item renderer for <see cref="NoteDocumentItem" />.
/// </summary>
internal class NoteDrawingItemRenderer : RenderItemCollectionRendererBase, INoteDocumentItemRenderer
{
    #region ctor

    /// <summary>
    /// The helper's imports are satisfied lazily on first use, not in the constructor.
    /// </summary>
    private bool helperResolved;
    private NoteRenderingHelper helper;
    /// <summary>
    /// Initializes a new instance of the <see cref="NoteDrawingItemRenderer" /> class.
    /// </summary>
    /// <param name="note">The note.</param>
    /// <param name="pageRenderer">The page renderer.</param>
    public NoteDrawingItemRenderer(NoteDocumentItem note, IDrawingPageRenderer pageRenderer)
        : base(note, pageRenderer)
    {
        Note = note;
        Note.PropertyChanged += Note_PropertyChanged;
        if (Note.Document != null)
        {
            Note.Document.ItemPropertyChanged += DocumentItemPropertyChanged;
            Note.Document.ItemAdded += DocumentItemsChanged;
            Note.Document.ItemRemoved += DocumentItemsChanged;
            Note.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
            Note.Document.PropertyChanged += Document_PropertyChanged;
        }

        // The project notification is a shared source, so Dispose must detach from it even when
        // Note is null.
        UI.OnProjectChangedNotificationReceived += UI_OnProjectChangedNotificationReceived;
        SubscribeBoardDataChanges();
        helperResolved = false;
        helper = new NoteRenderingHelper(Note);
    }

    /// <summary>
    /// SatisfyImportsOnce runs only once per renderer; the flag is set before the call, so it is
    /// never retried.
    /// </summary>
    private NoteRenderingHelper GetHelper()
    {
        if (!helperResolved)
        {
            helperResolved = true;
            this.ComponentCompositionService.SatisfyImportsOnce(helper);
        }

        return helper;
    }

    private void UI_OnProjectChangedNotificationReceived(object sender, DxpNotificationEventArgs e)
    {
        //need to recalculate bounds of notes even if their content was not changed
        // It's to render note's boundary rectangle correctly
        OnGeometryChanged(true);
    }

    private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // issue PCB-15405: it's to update the display when the Document Parameter have changed altered
        if (e.PropertyName == nameof(DrawingDocument.Parameters)||
            e.PropertyName == nameof(DrawingDocument.SourceDocumentName))
        {
            OnGeometryChanged(true);
        }
    }
    #endregion

    #region dispose

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (Note != null)
            {
                Note.PropertyChanged -= Note_PropertyChanged;
                UnSubscribeBoardDataChanges();
                if (Note.Document != null)
                {
                    Note.Document.ItemPropertyChanged -= DocumentItemPropertyChanged;
                    Note.Document.ItemAdded -= DocumentItemsChanged;
                    Note.Document.ItemRemoved -= DocumentItemsChanged;
                    Note.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                    Note.Document.PropertyChanged -= Document_PropertyChanged;
                }
            }

            UI.OnProjectChangedNotificationReceived -= UI_OnProjectChangedNotificationReceived;
        }

        base.Dispose(disposing);
    }
    #endregion

    #region events
    private void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
    {
        OnGeometryChanged(true);
    }

    /// <summary>
    /// The board-data subscription is tied to the Document and BoardData present at construction.
    /// Dispose reads them again to detach.
    /// </summary>
    private void SubscribeBoardDataChanges()
    {
        var data = Note?.Document?.BoardData;
        if (data != null)
        {
            data.DataChanged += BoardDataChanged;
        }
    }

    private void UnSubscribeBoardDataChanges()
    {
        var data = Note?.Document?.BoardData;
        if (data != null)
        {
            data.DataChanged -= BoardDataChanged;
        }
    }

    private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
    {
        // issues PCB-10061(if UseDocumentFontForElements is true, notes have to update their view on
        // corresponding DocumentOptionsChanged event) and PCB-10709 (Notes Numbering and Font options)
        if ((e.PropertyName == "FontStyle" && Note.UseDocumentFontForElements) ||
            e.PropertyName == "NotesOrder")
        {
            OnGeometryChanged(true);
        }
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets the drawing item associated with this renderer.
    /// </summary>
    public override DrawingDocumentItem DrawingItem => Note;

    public NoteDocumentItem Note { get; private set; }
    #endregion

    #region Overrides

    /// <summary>
    /// Called when renderer is initialized.
    /// </summary>
    public override void OnRendererInitialized()
    {
        base.OnRendererInitialized();
        OnGeometryChanged(true);
    }

    /// <summary>
    /// Must be overriden to respond to location change.
    /// </summary>
    public override void OnGeometryChanged(bool invalidate)
    {
        // Bounds are recalculated first because control points, the matrix and the location all
        // read them.
        base.OnGeometryChanged(invalidate);
        CalculateBoundsImpl();
        UpdateControlPoints();
        UpdateBoundsAndMatrix();
        // Control Location is the location for all elements.
        UpdateControlLocation();
    }

    public override void UpdateBoundsAndMatrix()
    {
        Rect unrotatedBounds = GetBounds();

        Rect rotatedBounds = PageRenderer.RectOnPageToCanvas(unrotatedBounds);

        // Bounds are already in canvas coordinates, so the matrix stays identity.
        var matrix = Matrix.Identity;
        Bounds = rotatedBounds;
        Matrix = matrix;
    }

    public NoteElementItem GetNoteElementAtPoint(Point point)
    {
        // Get the element that was clicked on.
        return GetHelper().GetNoteElementAtPoint(point);
    }

    protected override void InternalRender(DrawingContextWrapper context)
    {
        // The indented layout is used only when enabled and no element has a bullet border.
        bool byGost = Constants.SupportGost && Note.Elements.All(n => n.BorderStyle == ReferenceBorderStyle.None);
        GetHelper().Render(context.GetInPageCoordsWrapper(PageRenderer, this.ComponentCompositionService), byGost);
    }

    /// <summary>
    /// The transform is pushed and popped in finally so that an exception cannot leave the wrapper
    /// stack unbalanced.
    /// </summary>
    public override void RenderToWrapper(DrawingContextWrapper wrapper)
    {
        var bounds = GetBounds();
        wrapper.PushTransform(new MatrixTransform(Matrix));
        try
        {
            if (wrapper.IsScreen)
            {
                // This bit draws the bounding rectangle
                Point boundRectLocation = new Point(Note.Location.X, Note.Location.Y - bounds.Height);
                wrapper.DrawRectangle(PageRenderer.RectOnPageToCanvas(new Rect(boundRectLocation, bounds.Size)), null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });
            }

            InternalRender(wrapper);

            this.RenderChildren(new RenderContext(wrapper,
                wrapper.IsExport,
                Matrix,
                Matrix.Inverted()));
        }
        finally // pop transform to ensure that we don't mess up the wrapper transform stack
        {
            wrapper.PopTransform();
        }
    }

    public override void ApplyControlPointLocations(ControlPointData[] points)
    {
        // Get the first one, it's the one that was moved.
        var movedPoint = points.First();

        // Four points means the whole note is dragged: the first point's delta moves the location
        // and leaves the size unchanged.
        if (points.Length == 4)
        {
            // Calculating movement delta
            ControlPointData originalPoint = ControlPoints[movedPoint.Index];
            Point delta = new Point(movedPoint.Location.X - originalPoint.Location.X, movedPoint.Location.Y - originalPoint.Location.Y);

            // Moving note
            Note.Location = new Point(Note.Location.X + delta.X, Note.Location.Y + delta.Y);
            return;
        }

        // A single point is a side handle. Indices 0 and 3 are the left edge, 1 and 2 the right.
        if (points.Length == 1)
        {
            double bulletSize = GetHelper().GetBulletSize();
            if (movedPoint.Index == 0 || movedPoint.Index == 3)
            {
                ControlPointData originalPoint = ControlPoints[movedPoint.Index];
                Point delta = new Point(movedPoint.Location.X - originalPoint.Location.X, movedPoint.Location.Y - originalPoint.Location.Y);

                // Dragging the left edge moves X and shrinks the width by the same delta, so the
                // right edge stays in place. X moves no further than the minimum width allows.
                Note.Location = new Point(Note.Location.X + Math.Min(delta.X, Note.Width - (88.5 + bulletSize)), Note.Location.Y);

                double width = Note.Width - delta.X;
                // The minimum width is 88.5 plus the bullet size.
                if(width < 88.5 + bulletSize)
                {
                    width = 88.5 + bulletSize;
                }
                Note.Width = width;
                return;
            }
            if (movedPoint.Index == 1 || movedPoint.Index == 2)
            {
                ControlPointData originalPoint = ControlPoints[movedPoint.Index];
                var horizontalDelta = movedPoint.Location.X - originalPoint.Location.X;

                var newWidth = Note.Width + horizontalDelta;
                if (newWidth < 88.5 + bulletSize)
                {
                    newWidth = 88.5 + bulletSize;
                }
                Note.Width = newWidth;
                return;
            }
        }
        else
        {
            // Any count other than 1 or 4 is rejected. A single point with another index does
            // nothing.
            throw new Exception("Note renderer. Unpredictable behavior. Unexpected control points count: " + points.Length);
        }
    }

    private void UpdateControlLocation()
    {
        CalculateBoundsImpl(); // just for sure
        // Children draw in page coordinates that are converted to canvas, so the control itself
        // sits at the origin.
        ControlLocation = new Point(0, 0);
    }

    protected override void UpdateTransform()
    {
    }
    #endregion
    #region Event handling

    private void RedrawElements()
    {
        Invalidate();
    }

    private void Note_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Selection changes only repaint. Any other note property can change the size, so it goes
        // through a full geometry update.
        if (e.PropertyName == nameof(Note.SelectedElement) || e.PropertyName == nameof(Note.Selected))
        {
            RedrawElements();
        }
        else
        {
            OnGeometryChanged(true);
        }
    }

    private void DocumentItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is NoteDocumentItem && (e.PropertyName == "Elements" || e.PropertyName == "Location"))
        {
            RedrawElements();
        }
    }

    private void DocumentItemsChanged(object sender, DrawingDocumentItemEventArgs e)
    {
        if (e.Item is NoteDocumentItem)
        {
            RedrawElements();
        }
    }
    #endregion
    #region Implementation
    private Rect BoundRect => GetBounds();
    private Rect CalculateBoundsImpl()
    {
        // Once set, the cached rect is never invalidated; it stays fresh only because
        // OnGeometryChanged recalculates it.
        boundRectValid = true;
        double height = GetHelper().MeasureElementsHeight() + Note.VerticalSpacing;

        // The rect extends downward from Location by the measured height plus one vertical
        // spacing.
        boundRect = new Rect(Note.Location - new Vector(0, height),
            new Size(Note.Width, height));
        return boundRect;
    }

    /// <summary>
    /// Gets the bounds of the drawing item.
    /// </summary>
    /// <returns>The bounds.</returns>
    /// <remarks>This returns the base class' bounds unless the boundRect isn't valid. In which case, it recalculates the bounds.</remarks>
    public override Rect GetBounds()
    {
        if (boundRectValid)
        {
            return boundRect;
        }
        return CalculateBoundsImpl();
    }

    public override SelectionIndicatorPrimitive[] SelectionIndicators
    {
        get
        {
            return new SelectionIndicatorPrimitive[]
                                   {
                                       new SelectionIndicatorPrimitive()
                                           {
                                               Points = new[]
                                                           {
                                                               BoundRect.TopLeft,
                                                               BoundRect.TopRight,
                                                               BoundRect.BottomRight,
                                                               BoundRect.BottomLeft,
                                                               BoundRect.TopLeft,
                                                           }
                                           }
                                   };
        }
    }
    #endregion

    #region Fields
    private Rect boundRect; // unrotated bounds in Model coordinate space
    private bool boundRectValid;
    #endregion
}
