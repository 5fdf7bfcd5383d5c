/*
 * Stores the settings of an axis-scale item, a linear dimension that adds grid spacing, a gap, a
 * count of extra lines, and flags for showing those lines and rotating the text. Anchors, units
 * and dimension styling come from the linear and dimension base classes. Each setter raises its
 * notification only on a real change. Clone copies inherited state through CloneProperties before
 * the five scale fields.
 */
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class AxisScaleDocumentItem : LinearDimensionDocumentItemBase
{
    private double lineGrid;
    private double lineGap;
    private int additionalLineNumber;
    private bool showAdditionalLines;
    private bool rotateText;

    public AxisScaleDocumentItem(DrawingDocument document) : base(document)
    {
    }

    public AxisScaleDocumentItem(int id) : base(id)
    {
    }

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.AxisScale;

    public double LineGrid
    {
        get
        {
            return lineGrid;
        }
        set
        {
            // Doubles are compared with exact inequality, so a value differing only in its last
            // bit still counts as a change and notifies.
            if (lineGrid != value)
            {
                lineGrid = value;
                OnPropertyChanged(nameof(LineGrid));
            }
        }
    }

    public double LineGap
    {
        get
        {
            return lineGap;
        }
        set
        {
            if (lineGap != value)
            {
                lineGap = value;
                OnPropertyChanged(nameof(LineGap));
            }
        }
    }

    public int AdditionalLineNumber
    {
        get
        {
            return additionalLineNumber;
        }
        set
        {
            // No range check: zero or negative line counts are stored as given.
            if (additionalLineNumber != value)
            {
                additionalLineNumber = value;
                OnPropertyChanged(nameof(AdditionalLineNumber));
            }
        }
    }

    public bool ShowAdditionalLines
    {
        get
        {
            return showAdditionalLines;
        }
        set
        {
            if (showAdditionalLines != value)
            {
                showAdditionalLines = value;
                OnPropertyChanged(nameof(ShowAdditionalLines));
            }
        }
    }

    public bool RotateText
    {
        get
        {
            return rotateText;
        }
        set
        {
            if (rotateText != value)
            {
                rotateText = value;
                OnPropertyChanged(nameof(RotateText));
            }
        }
    }

    public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
    {
        var clone = new AxisScaleDocumentItem(document);
        // This resolves to the linear base override, which also copies anchors, reference point,
        // extension direction and Units, so only the scale-specific fields follow.
        CloneProperties(clone);
        clone.LineGrid = LineGrid;
        clone.LineGap = LineGap;
        clone.AdditionalLineNumber = AdditionalLineNumber;
        clone.ShowAdditionalLines = ShowAdditionalLines;
        clone.RotateText = RotateText;
        return clone;
    }
}
