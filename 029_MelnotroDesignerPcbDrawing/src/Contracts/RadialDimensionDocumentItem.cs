/*
 * Holds a radial dimension: one target anchor, a value mode, its own Units, a leader vector,
 * arrow, text and elbow placement, and optional extra text. Setters notify only on a real change.
 * The Leader setter stores the result of CheckCollapsion, passing the old leader and a distance
 * derived from the document's snapping distance. Clone copies shared styling through
 * CloneProperties and then each field declared here. IsSnappedItem checks only the target anchor.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.SDK.Interop.SchLib.Objects;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class RadialDimensionDocumentItem : DimensionDocumentItemBase, ICommandUnitsProperties
{
    private SnapAnchor targetAnchor;
    private RadialDimensionValueMode valueMode;
    private MeasurementSystem units;
    private Vector leader;
    private RadialDimensionArrowPosition arrowPosition;
    private RadialDimensionTextPosition textPosition;
    private bool showAdditionalText;
    private string additionalText;
    private RadialDimensionElbowPosition elbowPosition;

    public RadialDimensionDocumentItem(DrawingDocument document) : base(document)
    {
    }

    public RadialDimensionDocumentItem(int id) : base(id)
    {
    }

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.RadialDimension;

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

    public RadialDimensionValueMode ValueMode
    {
        get
        {
            return valueMode;
        }
        set
        {
            // Enum comparison by value; an unchanged mode raises no notification.
            if (valueMode == value)
            {
                return;
            }
            valueMode = value;
            OnPropertyChanged(nameof(ValueMode));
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
            // The comparison uses the raw incoming vector, so reassigning the current leader never
            // reaches CheckCollapsion.
            if (leader == value)
            {
                return;
            }
            // The threshold is the snapping distance times 1.5, so a distance of 6 gives 9. If
            // Document or DocumentOptions is null, the fallback 10 gives 15.
            leader = value.CheckCollapsion(leader, (Document?.DocumentOptions?.GetSnappingDistance ?? 10) * 1.5);
            OnPropertyChanged(nameof(Leader));
        }
    }

    public RadialDimensionArrowPosition ArrowPosition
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

    public RadialDimensionTextPosition TextPosition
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

    public RadialDimensionElbowPosition ElbowPosition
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
        var clone = new RadialDimensionDocumentItem(document);
        // This copies the base styling only; Units and the anchor are not part of it and are
        // copied below.
        CloneProperties(clone);
        clone.ArrowPosition = this.ArrowPosition;
        // The anchor goes through SnapAnchor.Clone; a null anchor stays null.
        clone.TargetAnchor = TargetAnchor?.Clone();
        clone.Units = this.Units;
        // This assignment goes through the setter, so the copied leader passes CheckCollapsion
        // against the clone's default leader and its document's snapping distance.
        clone.Leader = Leader;
        clone.TextPosition = this.TextPosition;
        clone.ShowAdditionalText = this.ShowAdditionalText;
        clone.AdditionalText = this.AdditionalText;
        clone.ElbowPosition = ElbowPosition;
        // Any field added to this type needs its own line here, since CloneProperties knows only
        // the base members.
        clone.ValueMode = ValueMode;
        return clone;
    }

    public override bool IsSnappedItem()
    {
        // A null anchor yields false.
        return TargetAnchor?.AnchorType == SnapAnchorType.Snap;
    }
}
