/*
 * Holds a diametral dimension: one target anchor, its own Units value, a leader vector, arrow,
 * text and elbow placement, and optional extra text. Setters notify only when the value differs.
 * The Leader setter routes each new vector through CheckCollapsion, with a threshold taken from
 * the document's snapping distance. Clone copies base styling via CloneProperties, then these
 * fields. IsSnappedItem reports whether the single anchor is snapped.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.SDK.Interop.SchLib.Objects;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class DiametralDimensionDocumentItem : DimensionDocumentItemBase, ICommandUnitsProperties
{
    private SnapAnchor targetAnchor;
    private MeasurementSystem units;
    private Vector leader;
    private DiametralDimensionArrowPosition arrowPosition;
    private DiametralDimensionTextPosition textPosition;
    private bool showAdditionalText;
    private string additionalText;
    private DiametralDimensionElbowPosition elbowPosition;

    public DiametralDimensionDocumentItem(DrawingDocument document) : base(document)
    {
    }

    public DiametralDimensionDocumentItem(int id) : base(id)
    {
    }

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.DiametralDimension;

    public SnapAnchor TargetAnchor
    {
        get
        {
            return targetAnchor;
        }
        set
        {
            if (targetAnchor == value)
            {
                return;
            }
            targetAnchor = value;
            OnPropertyChanged(nameof(TargetAnchor));
        }
    }

    public override MeasurementSystem Units
    {
        get
        {
            return units;
        }
        set
        {
            if (units == value)
            {
                return;
            }
            units = value;
            OnPropertyChanged(nameof(Units));
        }
    }

    public Vector Leader
    {
        get
        {
            return leader;
        }
        set
        {
            // The equality check uses the raw incoming vector, so reassigning the current leader
            // skips CheckCollapsion entirely.
            if (leader == value)
            {
                return;
            }
            // The threshold is 1.5 times the snapping distance; for a distance of 8 it is 12, and
            // when Document or DocumentOptions is null the fallback 10 gives 15. The field
            // receives CheckCollapsion's result, which is also given the previous leader, rather
            // than the raw value.
            leader = value.CheckCollapsion(leader, (Document?.DocumentOptions?.GetSnappingDistance ?? 10) * 1.5);
            OnPropertyChanged(nameof(Leader));
        }
    }

    public DiametralDimensionArrowPosition ArrowPosition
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

    public DiametralDimensionTextPosition TextPosition
    {
        get
        {
            return textPosition;
        }
        set
        {
            if (textPosition == value)
            {
                return;
            }
            textPosition = value;
            OnPropertyChanged(nameof(TextPosition));
        }
    }

    public bool ShowAdditionalText
    {
        get
        {
            return showAdditionalText;
        }
        set
        {
            if (showAdditionalText == value)
            {
                return;
            }
            showAdditionalText = value;
            OnPropertyChanged(nameof(ShowAdditionalText));
        }
    }

    public string AdditionalText
    {
        get
        {
            return additionalText;
        }
        set
        {
            if (additionalText == value)
            {
                return;
            }
            additionalText = value;
            OnPropertyChanged(nameof(AdditionalText));
        }
    }

    public DiametralDimensionElbowPosition ElbowPosition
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
        var clone = new DiametralDimensionDocumentItem(document);
        CloneProperties(clone);
        clone.ArrowPosition = this.ArrowPosition;
        // The anchor goes through SnapAnchor.Clone; a null anchor stays null.
        clone.TargetAnchor = TargetAnchor?.Clone();
        // The base CloneProperties does not cover Units, so it is copied here.
        clone.Units = this.Units;
        // This assignment goes through the setter, so the copied leader passes CheckCollapsion
        // against the clone's default leader and the clone document's snapping distance.
        clone.Leader = Leader;
        clone.TextPosition = this.TextPosition;
        clone.ShowAdditionalText = this.ShowAdditionalText;
        clone.AdditionalText = this.AdditionalText;
        clone.ElbowPosition = ElbowPosition;
        return clone;
    }

    public override bool IsSnappedItem()
    {
        // A null anchor yields false.
        return TargetAnchor?.AnchorType == SnapAnchorType.Snap;
    }
}
