/*
 * Holds a linear dimension. On top of the anchors, reference point, extension direction and units
 * kept by LinearDimensionDocumentItemBase, it adds arrow and text placement and an optional extra
 * text. Clone calls CloneProperties, which copies both the shared dimension styling and the linear
 * base state, then copies these four fields.
 */
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;
using Melnotro.SDK.Interop.SchLib.Objects;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class LinearDimensionDocumentItem : LinearDimensionDocumentItemBase
{
    private LinearDimensionArrowPosition arrowPosition;
    private LinearDimensionTextPosition textPosition;
    private bool showAdditionalText;
    private string additionalText;

    public LinearDimensionDocumentItem(DrawingDocument document) : base(document)
    {
    }

    public LinearDimensionDocumentItem(int id) : base(id)
    {
    }

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.LinearDimension;

    public LinearDimensionArrowPosition ArrowPosition
    {
        get
        {
            return arrowPosition;
        }
        set
        {
            // Enum values compare by value, so reassigning the same placement raises no
            // notification.
            if (arrowPosition != value)
            {
                arrowPosition = value;
                OnPropertyChanged(nameof(ArrowPosition));
            }
        }
    }

    public LinearDimensionTextPosition TextPosition
    {
        get
        {
            return textPosition;
        }
        set
        {
            if (textPosition != value)
            {
                textPosition = value;
                OnPropertyChanged(nameof(TextPosition));
            }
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
            // String == compares contents, so assigning an equal string, or null when already
            // null, is ignored.
            if (additionalText == value)
            {
                return;
            }
            additionalText = value;
            OnPropertyChanged(nameof(AdditionalText));
        }
    }

    public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
    {
        var clone = new LinearDimensionDocumentItem(document);
        // The anchors are passed through SnapAnchor.Clone in that call, and Units is copied there
        // as well, so neither is repeated below.
        CloneProperties(clone);
        clone.ArrowPosition = this.ArrowPosition;
        clone.TextPosition = this.TextPosition;
        clone.ShowAdditionalText = ShowAdditionalText;
        clone.AdditionalText = AdditionalText;
        return clone;
    }
}
