/*
 * Base for every dimension item, holding the value and styling settings they share: an optional
 * overridden value, tolerance type, bounds and precisions, arrow, line and font styles, colours,
 * extension-line geometry, and text prefix and suffix. Each setter stores the value and raises
 * OnPropertyChanged with the property's name only when it differs, so a repeated assignment
 * produces no notification. The two line-style getters pass the stored style to ActualizeLineStyle
 * before returning it. CloneProperties copies all of this, plus the unit and precision settings
 * inherited from DrawingDocumentUnitsItem, onto a new item; subclasses extend it or call it from
 * Clone.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public abstract class DimensionDocumentItemBase : DrawingDocumentUnitsItem, ICommandUnitsProperties
{
    /// <summary>
    /// This value is kept even while IsValueOverridden is false. The two are set independently, and
    /// neither setter touches the other.
    /// </summary>
    private double overriddenValue;
    private bool isValueOverridden;
    private DimensionToleranceType toleranceType;
    private double positiveTolerance;
    private double negativeTolerance;
    private ArrowStyle arrowStyle;
    private int tolerancePrecision;
    private int dualTolerancePrecision;
    private FontStyle fontStyle;
    private bool useDocumentFont;
    private FontStyle toleranceFontStyle;
    private bool toleranceUseDocumentFont;
    private Color textColor;
    private Color toleranceTextColor;
    private LineStyle extensionLineStyle;
    private LineStyle dimensionLineStyle;
    private double extensionLinesGap;
    private double extensionLinesOffset;
    private string textSuffix;
    private string textPrefix;

    public DimensionDocumentItemBase(DrawingDocument document) : base(document)
    {
    }

    public DimensionDocumentItemBase(int id) : base(id)
    {
    }

    public double OverriddenValue
    {
        get
        {
            return overriddenValue;
        }
        set
        {
            if (overriddenValue == value)
            {
                return;
            }
            overriddenValue = value;
            // The notification name comes from nameof, so renaming a property also renames what
            // listeners receive.
            OnPropertyChanged(nameof(OverriddenValue));
        }
    }

    public bool IsValueOverridden
    {
        get
        {
            return isValueOverridden;
        }
        set
        {
            if (isValueOverridden == value)
            {
                return;
            }
            isValueOverridden = value;
            OnPropertyChanged(nameof(IsValueOverridden));
        }
    }

    public DimensionToleranceType ToleranceType
    {
        get
        {
            return toleranceType;
        }
        set
        {
            if (toleranceType != value)
            {
                toleranceType = value;
                OnPropertyChanged(nameof(ToleranceType));
            }
        }
    }

    public double PositiveTolerance
    {
        get
        {
            return positiveTolerance;
        }
        set
        {
            // Positive and negative tolerances are separate doubles with no sign or range check;
            // whatever is assigned is stored.
            if (positiveTolerance != value)
            {
                positiveTolerance = value;
                OnPropertyChanged(nameof(PositiveTolerance));
            }
        }
    }

    public double NegativeTolerance
    {
        get
        {
            return negativeTolerance;
        }
        set
        {
            if (negativeTolerance != value)
            {
                negativeTolerance = value;
                OnPropertyChanged(nameof(NegativeTolerance));
            }
        }
    }

    public ArrowStyle ArrowStyle
    {
        get
        {
            return arrowStyle;
        }
        set
        {
            if (arrowStyle != value)
            {
                arrowStyle = value;
                OnPropertyChanged(nameof(ArrowStyle));
            }
        }
    }

    public int TolerancePrecision
    {
        get
        {
            return tolerancePrecision;
        }
        set
        {
            if (tolerancePrecision != value)
            {
this.tolerancePrecision = value;                OnPropertyChanged(nameof(TolerancePrecision));
            }
        }
    }

    /// <summary>
    /// This is independent of TolerancePrecision, and neither int is range-checked.
    /// </summary>
    public int DualTolerancePrecision
    {
        get
        {
            return dualTolerancePrecision;
        }

        set
        {
            if (dualTolerancePrecision == value)
            {
                return;
            }
            dualTolerancePrecision = value;
            OnPropertyChanged(nameof(DualTolerancePrecision));
        }
    }

    public FontStyle FontStyle
    {
        get
        {
            return fontStyle;
        }
        set
        {
            // Font, line and arrow styles are compared with the != operator, so whether an
            // equivalent but distinct instance counts as a change depends on those types' equality
            // operators.
            if (fontStyle != value)
            {
                fontStyle = value;
                OnPropertyChanged(nameof(FontStyle));
            }
        }
    }

    public bool UseDocumentFont
    {
        get
        {
            return useDocumentFont;
        }
        set
        {
            if (useDocumentFont == value)
            {
                return;
            }
            useDocumentFont = value;
            OnPropertyChanged(nameof(UseDocumentFont));
        }
    }

    public FontStyle ToleranceFontStyle
    {
        get
        {
            return toleranceFontStyle;
        }
        set
        {
            if (toleranceFontStyle != value)
            {
                toleranceFontStyle = value;
                OnPropertyChanged(nameof(ToleranceFontStyle));
            }
        }
    }

    public bool ToleranceUseDocumentFont
    {
        get
        {
            return toleranceUseDocumentFont;
        }
        set
        {
            if (toleranceUseDocumentFont == value)
            {
                return;
            }
            toleranceUseDocumentFont = value;
            OnPropertyChanged(nameof(ToleranceUseDocumentFont));
        }
    }

    public Color TextColor
    {
        get
        {
            return textColor;
        }
        set
        {
            // Color is a value type, so == compares the colour values and assignment copies them.
            if (textColor == value)
            {
                return;
            }
            textColor = value;
            OnPropertyChanged(nameof(TextColor));
        }
    }

    public Color ToleranceTextColor
    {
        get
        {
            return toleranceTextColor;
        }
        set
        {
            if (toleranceTextColor == value)
            {
                return;
            }
            toleranceTextColor = value;
            OnPropertyChanged(nameof(ToleranceTextColor));
        }
    }

    public LineStyle ExtensionLineStyle
    {
        get
        {
            // ActualizeLineStyle runs on every read, before the field is returned, including the
            // reads made by CloneProperties.
            ActualizeLineStyle(extensionLineStyle);
            return extensionLineStyle;
        }
        set
        {
            if (extensionLineStyle != value)
            {
                extensionLineStyle = value;
                OnPropertyChanged(nameof(ExtensionLineStyle));
            }
        }
    }

    public LineStyle DimensionLineStyle
    {
        get
        {
            ActualizeLineStyle(dimensionLineStyle);
            return dimensionLineStyle;
        }
        set
        {
            if (dimensionLineStyle != value)
            {
                dimensionLineStyle = value;
                OnPropertyChanged(nameof(DimensionLineStyle));
            }
        }
    }

    public double ExtensionLinesGap
    {
        get
        {
            return extensionLinesGap;
        }
        set
        {
            // Exact double comparison: any different bit pattern notifies.
            if (extensionLinesGap != value)
            {
                extensionLinesGap = value;
                OnPropertyChanged(nameof(ExtensionLinesGap));
            }
        }
    }

    public double ExtensionLinesOffset
    {
        get
        {
            return extensionLinesOffset;
        }
        set
        {
            if (extensionLinesOffset != value)
            {
                extensionLinesOffset = value;
                OnPropertyChanged(nameof(ExtensionLinesOffset));
            }
        }
    }

    public string TextSuffix
    {
        get
        {
            return textSuffix;
        }
        set
        {
            // String comparison is by content. null is accepted, and assigning null when already
            // null is ignored.
            if (textSuffix != value)
            {
                textSuffix = value;
                OnPropertyChanged(nameof(TextSuffix));
            }
        }
    }

    public string TextPrefix
    {
        get
        {
            return textPrefix;
        }
        set
        {
            if (textPrefix != value)
            {
                textPrefix = value;
                OnPropertyChanged(nameof(TextPrefix));
            }
        }
    }

    /// <summary>
    /// The arrow, line and font styles go through their own Clone methods rather than being
    /// assigned by reference. Each must be non-null here, or the call throws
    /// NullReferenceException. Colours, numbers, flags and strings are assigned directly.
    /// </summary>
    protected virtual void CloneProperties(DimensionDocumentItemBase clone)
    {
        clone.ArrowStyle = this.ArrowStyle.Clone();
        // Read through the getter, so ActualizeLineStyle runs on the source style before it is
        // cloned.
        clone.DimensionLineStyle = this.DimensionLineStyle.Clone();
        clone.ExtensionLinesGap = this.ExtensionLinesGap;
        clone.ExtensionLinesOffset = this.ExtensionLinesOffset;
        clone.ExtensionLineStyle = this.ExtensionLineStyle.Clone();
        clone.FontStyle = this.FontStyle.Clone();
        clone.ToleranceFontStyle = this.ToleranceFontStyle.Clone();
        clone.UseDocumentFont = UseDocumentFont;
        clone.ToleranceUseDocumentFont = ToleranceUseDocumentFont;
        clone.TextColor = TextColor;
        clone.ToleranceTextColor = ToleranceTextColor;
        clone.IsValueOverridden = this.IsValueOverridden;
        clone.NegativeTolerance = NegativeTolerance;
        clone.OverriddenValue = OverriddenValue;
        clone.PositiveTolerance = PositiveTolerance;
        // ShowUnitNames, ValuePrecision, DualValuePrecision, DualUnits, ShowDualUnits and the two
        // UseDocument flags are not declared in this class. They come from the base and are copied
        // alongside the dimension fields.
        clone.ShowUnitNames = this.ShowUnitNames;
        clone.TextPrefix = this.TextPrefix;
        clone.TextSuffix = this.TextSuffix;
        clone.TolerancePrecision = TolerancePrecision;
        clone.ToleranceType = ToleranceType;
        clone.ValuePrecision = ValuePrecision;
        clone.DualTolerancePrecision = this.DualTolerancePrecision;
        clone.DualValuePrecision = DualValuePrecision;
        clone.DualUnits = this.DualUnits;
        clone.ShowDualUnits = ShowDualUnits;
        // UseDocumentUnits is copied but Units is not. Angular dimensions throw on Units, so
        // subclasses that store units copy them in their own clone code.
        clone.UseDocumentUnits = this.UseDocumentUnits;
        clone.UseDocumentDualUnits = this.UseDocumentDualUnits;
    }
}
