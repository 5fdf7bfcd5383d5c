/*
 * Holds the editable state of an angular dimension: two line anchors, two sector selections, a
 * text offset, and arrow and elbow placement. Each setter stores the value and raises a
 * property-change notification only when it differs from the current one. Shared dimension styling
 * lives in the base class; Clone copies it through CloneProperties before adding the angular
 * fields. The Units accessors throw NotSupportedException, so code that reads or writes Units on a
 * dimension must not reach this type.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;
using Melnotro.SDK.Interop.SchLib.Objects;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class AngularDimensionDocumentItem : DimensionDocumentItemBase
{
    private SnapAnchor lineAnchor1;
    private SnapAnchor lineAnchor2;
    private AngularDimensionSector targetSector;
    private AngularDimensionSector selectionSector;
    private Vector textLocation;
    private AngularDimensionArrowPosition arrowPosition;
    private AngularDimensionElbowPosition elbowPosition;

    public AngularDimensionDocumentItem(DrawingDocument document) : base(document)
    {
    }

    public AngularDimensionDocumentItem(int id) : base(id)
    {
    }

    public override MeasurementSystem Units
    {
        // Both accessors throw, which is why DimensionDocumentItemBase.CloneProperties leaves
        // Units to the subclasses that store it.
        get => throw new NotSupportedException();
        set => throw new NotSupportedException();
    }

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.AngularDimension;

    public SnapAnchor LineAnchor1
    {
        get
        {
            return lineAnchor1;
        }
        set
        {
            if (lineAnchor1 == value)
            {
                return;
            }
            lineAnchor1 = value;
            OnPropertyChanged(nameof(LineAnchor1));
        }
    }

    public SnapAnchor LineAnchor2
    {
        get
        {
            return lineAnchor2;
        }
        set
        {
            if (lineAnchor2 == value)
            {
                return;
            }
            lineAnchor2 = value;
            OnPropertyChanged(nameof(LineAnchor2));
        }
    }

    public AngularDimensionSector TargetSector
    {
        get
        {
            return targetSector;
        }
        set
        {
            // Default struct Equals compares XSign and YSign, so a sector with the same two signs
            // counts as unchanged and raises no notification.
            if (targetSector.Equals(value))
            {
                return;
            }
            targetSector = value;
            OnPropertyChanged(nameof(TargetSector));
        }
    }

    public AngularDimensionSector SelectionSector
    {
        get
        {
            return selectionSector;
        }
        set
        {
            if (selectionSector.Equals(value))
            {
                return;
            }
            selectionSector = value;
            OnPropertyChanged(nameof(SelectionSector));
        }
    }

    public Vector TextLocation
    {
        get
        {
            return textLocation;
        }
        set
        {
            if (textLocation == value)
            {
                return;
            }
            textLocation = value;
            OnPropertyChanged(nameof(TextLocation));
        }
    }

    public AngularDimensionArrowPosition ArrowPosition
    {
        get
        {
            return arrowPosition;
        }
        set
        {
            if (arrowPosition == value)
            {
                return;
            }
            arrowPosition = value;
            OnPropertyChanged(nameof(ArrowPosition));
        }
    }

    public AngularDimensionElbowPosition ElbowPosition
    {
        get
        {
            return elbowPosition;
        }
        set
        {
            if (elbowPosition == value)
            {
                return;
            }
            elbowPosition = value;
            OnPropertyChanged(nameof(ElbowPosition));
        }
    }

    public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
    {
        // Base styling is copied first, then the angular fields. The anchors pass through
        // SnapAnchor.Clone instead of being assigned by reference, and a null anchor stays null.
        var clone = new AngularDimensionDocumentItem(document);
        CloneProperties(clone);
        clone.ArrowPosition = this.ArrowPosition;
        clone.ElbowPosition = this.ElbowPosition;
        clone.LineAnchor1 = LineAnchor1?.Clone();
        clone.LineAnchor2 = LineAnchor2?.Clone();
        // Sectors are structs, so these assignments copy both sign values.
        clone.SelectionSector = this.SelectionSector;
        clone.TargetSector = this.TargetSector;
        clone.TextLocation = this.TextLocation;
        return clone;
    }

    /// <summary>
    /// True if either line anchor is of type Snap. A null anchor never equals Snap, so an item with
    /// no anchors returns false.
    /// </summary>
    public override bool IsSnappedItem()
    {
        return LineAnchor1?.AnchorType == SnapAnchorType.Snap || LineAnchor2?.AnchorType == SnapAnchorType.Snap;
    }
}

/// <summary>
/// Value type with no validation: the setters accept any int for either sign.
/// </summary>
public struct AngularDimensionSector
{
    public int XSign { get; set; }
    public int YSign { get; set; }
}
