/*
 * Keeps one ArrowStyle value and its separate parts (width, length, full length, head style) in
 * step in both directions. A change to any part builds a new ArrowStyle and assigns it. Assigning
 * an ArrowStyle copies its fields back into the parts while a shared flag is set, so those writes
 * do not start another rebuild. ShowArrowFullLength decides whether full length takes part in
 * either direction. UnitConversionsProvider is only stored here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing;

public class ArrowStyleEditor : UserControl
{
    public static readonly DependencyProperty ArrowWidthProperty;
    public static readonly DependencyProperty ArrowLengthProperty;
    public static readonly DependencyProperty ArrowFullLengthProperty;

    public static readonly DependencyProperty ArrowStyleProperty;

    public static readonly DependencyProperty ArrowHeadStyleProperty;
    public static readonly DependencyProperty UnitConversionsProviderProperty;
    public static readonly DependencyProperty ShowArrowFullLengthProperty;

    /// <summary>
    /// Static, so it is shared by every ArrowStyleEditor instance, not per control. It is true only
    /// inside RefreshArrowStyle, and while it is set both change callbacks return at once.
    /// </summary>
    static bool supressDataChanged;

    /// <summary>
    /// Lazily filled by ArrowHeadStyleItems and then reused for the life of the control.
    /// </summary>
    IEnumerable<object> arrowHeadStyleItems;

    static ArrowStyleEditor()
    {
        supressDataChanged = false;

        // The width, length, full length and head style properties all share
        // PropertyArrowStyleChanged, so a change to any one of them rebuilds the whole ArrowStyle.
        ArrowWidthProperty = DependencyProperty.Register("ArrowWidth", typeof(double), typeof(ArrowStyleEditor),
            new PropertyMetadata(defaultValue: 10.0, new PropertyChangedCallback(PropertyArrowStyleChanged)));

        ArrowLengthProperty = DependencyProperty.Register("ArrowLength", typeof(double),
            typeof(ArrowStyleEditor),
            new PropertyMetadata(defaultValue: 20.0, new PropertyChangedCallback(PropertyArrowStyleChanged)));

        ArrowFullLengthProperty = DependencyProperty.Register("ArrowFullLength", typeof(double), typeof(ArrowStyleEditor),
            new PropertyMetadata(defaultValue: 100.0, new PropertyChangedCallback(PropertyArrowStyleChanged)));

        // Defaults to null, which RefreshArrowStyle ignores, so the parts keep their own defaults
        // until a style is assigned.
        ArrowStyleProperty = DependencyProperty.Register("ArrowStyle", typeof(ArrowStyle), typeof(ArrowStyleEditor),
            new PropertyMetadata(null, ArrowStyleChanged));

        ArrowHeadStyleProperty = DependencyProperty.Register("ArrowHeadStyle", typeof(ArrowHeadStyle), typeof(ArrowStyleEditor),
            new PropertyMetadata(ArrowHeadStyle.None, new PropertyChangedCallback(PropertyArrowStyleChanged)));

        // Registered with no metadata, so it has no default beyond null and no change callback.
        UnitConversionsProviderProperty = DependencyProperty.Register("UnitConversionsProvider", typeof(IMeasurementUnitConversionsProvider),
            typeof(ArrowStyleEditor));

        // Has no change callback: toggling it does not rebuild ArrowStyle until some other part
        // changes.
        ShowArrowFullLengthProperty = DependencyProperty.Register("ShowArrowFullLength", typeof(bool), typeof(ArrowStyleEditor),
            new PropertyMetadata(true));

        DefaultStyleKeyProperty.OverrideMetadata(typeof(ArrowStyleEditor),
            new FrameworkPropertyMetadata(typeof(ArrowStyleEditor)));
    }

    public bool ShowArrowFullLength { 
        get  => (bool)GetValue(ShowArrowFullLengthProperty);
        set => SetValue(ShowArrowFullLengthProperty, value);
    }

    public IMeasurementUnitConversionsProvider UnitConversionsProvider { 
        get => (IMeasurementUnitConversionsProvider)GetValue(UnitConversionsProviderProperty);
        set => SetValue(UnitConversionsProviderProperty, value);
    }

    /// <summary>
    /// Boxes every ArrowHeadStyle enum value as object for use as a list of choices, such as a
    /// combo box source, and caches the sequence on first access.
    /// </summary>
    public IEnumerable<object> ArrowHeadStyleItems => arrowHeadStyleItems ?? (arrowHeadStyleItems = typeof(ArrowHeadStyle).GetEnumValues().Cast<object>());

    public ArrowHeadStyle ArrowHeadStyle
    {
       get => (ArrowHeadStyle)GetValue(ArrowHeadStyleProperty);
       set => SetValue(ArrowHeadStyleProperty, value);
    }

    /// <summary>
    /// Rebuilds ArrowStyle from the parts. The new instance then fires ArrowStyleChanged, which
    /// writes the same values back to the parts. Because those values are unchanged, no further
    /// callbacks follow.
    /// </summary>
    static void PropertyArrowStyleChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        if (supressDataChanged)
            return;

        ArrowStyleEditor element = (ArrowStyleEditor)dependencyObject;
        element.ArrowStyle = element.BuildArrowStyle();
    }

    static void ArrowStyleChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        if (supressDataChanged)
            return;

        ((ArrowStyleEditor)dependencyObject).RefreshArrowStyle();
    }

    public ArrowStyle ArrowStyle
    {
        get => (ArrowStyle)GetValue(ArrowStyleProperty);
        set => SetValue(ArrowStyleProperty, value);
    }

    public double ArrowFullLength
    {
        get => (double)GetValue(ArrowFullLengthProperty);
        set => SetValue(ArrowFullLengthProperty, value);
    }

    public double ArrowLength
    {
        get => (double)GetValue(ArrowLengthProperty);
        set => SetValue(ArrowLengthProperty, value);
    }

    public double ArrowWidth
    {
        get => (double)GetValue(ArrowWidthProperty);
        set => SetValue(ArrowWidthProperty, value);
    }

    /// <summary>
    /// Does nothing when ArrowStyle is null. When ShowArrowFullLength is false, ArrowFullLength
    /// keeps its previous value. The finally block clears the flag even if a setter throws, so
    /// later edits are not muted.
    /// </summary>
    void RefreshArrowStyle()
    {
        if (this.ArrowStyle != null)
        {
            try
            {
                supressDataChanged = true;
                ArrowWidth = ArrowStyle.Width;
                ArrowLength = ArrowStyle.Length;
                if (ShowArrowFullLength)
                    ArrowFullLength = ArrowStyle.FullLength;
                ArrowHeadStyle = ArrowStyle.HeadStyle;
            }
            finally
            {
                supressDataChanged = false;
            }
        }
    }

    /// <summary>
    /// Always returns a new instance. When full length is hidden, FullLength is left at whatever
    /// the ArrowStyle type initialises it to.
    /// </summary>
    private ArrowStyle BuildArrowStyle()
    {
        var arrowStyle = new ArrowStyle
        {
            Width = this.ArrowWidth,
            Length = this.ArrowLength,
            HeadStyle = this.ArrowHeadStyle
        };

        if (ShowArrowFullLength)
            arrowStyle.FullLength = this.ArrowFullLength;

        return arrowStyle;
    }
}
