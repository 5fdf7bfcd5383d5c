/*
 * Shared state for two-anchor linear dimensions: start and end snap anchors, a reference point,
 * units, a broken-snaps flag, and an optional fixed direction for extension lines.
 * GetExtensionLineDirection returns that fixed direction when it is set. Otherwise it derives a
 * direction from the anchor points and the dimension position, consulting AnchorOnProjectionView
 * through the page's items. FixDirection asks the FixingDirection event for a direction and stores
 * it, which fixes all later results. CloneProperties extends the base copy with the linear fields.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using System;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;
using Melnotro.SDK.Interop.SchLib.Objects;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public abstract class LinearDimensionDocumentItemBase : DimensionDocumentItemBase, ICommandUnitsProperties
{
    private SnapAnchor startAnchor;
    private SnapAnchor endAnchor;
    private Point dimensionReferencePoint;
    private Vector? extensionsDirection;
    private MeasurementSystem units;
    private bool hasBrokenSnaps;

    public LinearDimensionDocumentItemBase(DrawingDocument document) : base(document)
    {
    }

    public LinearDimensionDocumentItemBase(int id) : base(id)
    {
    }

    public SnapAnchor StartAnchor
    {
        get
        {
            return startAnchor;
        }
        set
        {
            if (startAnchor == value)
            {
                return;
            }
            startAnchor = value;
            OnPropertyChanged(nameof(StartAnchor));
        }
    }

    public SnapAnchor EndAnchor
    {
        get
        {
            return endAnchor;
        }
        set
        {
            if (endAnchor == value)
            {
                return;
            }
            endAnchor = value;
            OnPropertyChanged(nameof(EndAnchor));
        }
    }

    public Point DimensionReferencePoint
    {
        get
        {
            return dimensionReferencePoint;
        }
        set
        {
            if (dimensionReferencePoint == value)
            {
                return;
            }
            dimensionReferencePoint = value;
            OnPropertyChanged(nameof(DimensionReferencePoint));
        }
    }

    public bool AnchorOnProjectionView()
    {
        // Looks up the page item whose Id matches the start anchor's target. Only if that is
        // missing or is not a BoardProjectionView does it try the end anchor's target. Returns
        // true if either is a projection view. Each call scans Page.Items.
        return((Page.Items.FirstOrDefault(item => item.Id == StartAnchor?.SnapTargetItemId) as BoardProjectionView) ??
               Page.Items.FirstOrDefault(item => item.Id == EndAnchor?.SnapTargetItemId)) as BoardProjectionView != null;
    }

    public Vector GetExtensionLineDirection(Vector start, Vector end, Vector dimension)
    {
        if (ExtensionsDirection != null)
        {
            return ((Vector)ExtensionsDirection)!;
        }

        // Otherwise the direction is perpendicular to the segment from start to end. For start
        // (0,0) and end (10,0), dir is (1,0) and the -90 degree rotation gives (0,-1).
        var dir = end - start;
        dir.Normalize();
        var rot = System.Windows.Media.Matrix.Identity;
        rot.Rotate(-90);
        var dirPerp = rot.Transform(dir);
        var minY = Math.Min(end.Y, start.Y);
        var maxY = Math.Max(end.Y, start.Y);
        var minX = Math.Min(end.X, start.X);
        var maxX = Math.Max(end.X, start.X);
        // The comparisons are strict, so a point level with a horizontal segment's Y, or exactly
        // at an end, counts as outside. Continuing the example, a dimension at (5,3) makes
        // containsX true and containsY false, so the result becomes (0,1); a dimension at (20,3)
        // leaves (0,-1).
        var containsY = minY < dimension.Y && dimension.Y < maxY;
        var containsX = minX < dimension.X && dimension.X < maxX;
        if (AnchorOnProjectionView())
        {
            // An anchor on a projection view skips the axis choice, so the rotated perpendicular
            // is always returned.
            containsY = containsX = false;
        }
        if (containsY && !containsX)
        {
            dirPerp = new Vector(1, 0);
        }
        else if (!containsY & containsX)
        {
            dirPerp = new Vector(0, 1);
        }

        return dirPerp;
    }

    public Vector? ExtensionsDirection
    {
        get
        {
            return extensionsDirection;
        }

        set
        {
            // Unlike the other properties, this setter raises no change notification.
            extensionsDirection = value;
        }
    }

    public void FixDirection()
    {
        if (FixingDirection != null)
        {
            // With no subscriber nothing changes. With several subscribers, the value returned by
            // the last handler invoked is stored.
            ExtensionsDirection = FixingDirection();
        }
    }

    public delegate Vector FixingDirectionEventHandler();
    public event FixingDirectionEventHandler FixingDirection;

    public override MeasurementSystem Units
    {
        get
        {
            return units;
        }
        set
        {
            if (units != value)
            {
                units = value;
                OnPropertyChanged(nameof(Units));
            }
        }
    }

    public bool HasBrokenSnaps
    {
        get
        {
            return hasBrokenSnaps;
        }
        set
        {
            if (hasBrokenSnaps == value)
            {
                return;
            }
            hasBrokenSnaps = value;
            OnPropertyChanged(nameof(HasBrokenSnaps));
        }
    }

    protected override void CloneProperties(DimensionDocumentItemBase clone)
    {
        base.CloneProperties(clone);
        // A clone of another dimension type still receives the base styling but none of the linear
        // fields.
        if (clone is not LinearDimensionDocumentItemBase c)
        {
            return;
        }

        c.DimensionReferencePoint = this.DimensionReferencePoint;
        c.StartAnchor = this.StartAnchor?.Clone();
        c.EndAnchor = this.EndAnchor?.Clone();
        c.ExtensionsDirection = this.ExtensionsDirection;
        c.Units = this.Units;
    }

    public override bool IsSnappedItem()
    {
        // True if either anchor is snapped; null anchors count as not snapped.
        return StartAnchor?.AnchorType == SnapAnchorType.Snap || EndAnchor?.AnchorType == SnapAnchorType.Snap;
    }
}
