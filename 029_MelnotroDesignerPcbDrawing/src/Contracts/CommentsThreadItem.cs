/*
 * Represents a comment thread placed on the drawing: start and end points, text, resolved and
 * active flags, ids linking it to a comment, and an optional freehand sketch built point by point.
 * Freehand input flows through AppendFreehandPoint, which creates the CommentFreehandDrawing on
 * first use, and StopFreehandDrawingLine, which closes the current stroke. Both raise a
 * FreehandDrawing notification so views redraw. Deactivating the thread also ends freehand drawing
 * mode.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;
using TCommentThreadKind = EDP.TCommentThreadKind;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class CommentsThreadItem : DrawingDocumentItem
{
    private Point startPoint;
    private Point endPoint;
    private CommentFreehandDrawing? freehandDrawing;
    private bool active;
    private string text;
    private bool resolved;

    public CommentsThreadItem(DrawingDocument document) : base(document)
    {
    }

    public CommentsThreadItem(int id) : base(id)
    {

    }

    public Point StartPoint
    {
        get
        {
            return startPoint;
        }
        set
        {
            if (startPoint == value)
            {
                return;
            }
            startPoint = value;
            OnPropertyChanged(nameof(StartPoint));
        }
    }

    public Point EndPoint
    {
        get
        {
            return endPoint;
        }
        set
        {
            if (endPoint == value)
            {
                return;
            }
            endPoint = value;
            OnPropertyChanged(nameof(EndPoint));
        }
    }

    public ICommentFreehandDrawing? FreehandDrawing => freehandDrawing;

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.CommentsThread;

    public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
    {
        return new CommentsThreadItem(document)
        {
#pragma warning disable SA1130 // Use lambda syntax
            StartPoint = this.StartPoint
#pragma warning restore SA1130 // Use lambda syntax
        };
    }

    /// <summary>
    /// Fixed at false for this item type; there is no setter.
    /// </summary>
    public override bool Stored { get; } = false;

    public string CommentId { get; set; }

    public string ProjectGuid { get; set; }

    public bool Active
    {
        get
        {
            return active;
        }
        set
        {
            // This runs before the equality check, so assigning false clears
            // IsBeingFreehandDrawing even when the thread is already inactive.
            if (!value)
            {
                IsBeingFreehandDrawing = false;
            }

            if (active == value)
            {
                return;
            }
            active = value;
            OnPropertyChanged(nameof(Active));
        }
    }

    public string Text
    {
        get
        {
            return text!;
        }
        set
        {
            if (value != text)
            {
                text = value;
                OnPropertyChanged(nameof(Text));
            }
        }
    }

    public bool Resolved
    {
        get
        {
            return resolved;
        }
        set
        {
            if (value != resolved)
            {
                resolved = value;
                OnPropertyChanged(nameof(Resolved));
            }
        }
    }

    /// <summary>
    /// A thread counts as being placed until it receives a non-empty CommentId.
    /// </summary>
    public bool IsBeingPlaced => string.IsNullOrEmpty(CommentId);

    public bool IsBeingFreehandDrawing { get; set; }

    public TCommentThreadKind Kind { get; set; }

    public void AppendFreehandPoint(Point point)
    {
        if (freehandDrawing == null)
        {
            freehandDrawing = new CommentFreehandDrawing();
        }

        freehandDrawing.AddPoint(point);
        // Adding a point does not change the drawing's reference, so the notification is raised
        // explicitly on every point.
        OnPropertyChanged(nameof(FreehandDrawing));
    }

    public List<Point>? StopFreehandDrawingLine()
    {
        // With no drawing yet there is no stroke to close; this returns null without notifying.
        if (freehandDrawing == null)
        {
            return null;
        }

        // This also yields null when a drawing exists but no stroke is open; the notification is
        // still raised in that case.
        var points = freehandDrawing.StopDrawingLine();
        OnPropertyChanged(nameof(FreehandDrawing));
        return points;
    }
}
