using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf;

/// <summary>
///     Implements a color selector control. The selector represents a color in the RGB (red-green-blue) colorspace
///     with one axis of a color spectrum and two axes of saturation and value. A decicated color spectrum slider is
///     provied to select the sliced saturation and value plane.
/// </summary>
[TemplatePart(Name = PartColorCanvas, Type = typeof(Canvas))]
[TemplatePart(Name = PartColorSelector, Type = typeof(Canvas))]
[TemplatePart(Name = PartColorSlider, Type = typeof(ColorSlider))]
[TemplatePart(Name = PartApplyButton, Type = typeof(Button))]
public class ColorSelector : Control
{
    private const string PartColorCanvas   = "PART_ColorCanvas";
    private const string PartColorSelector = "PART_ColorSelector";
    private const string PartColorSlider   = "PART_ColorSlider";
    private const string PartApplyButton   = "PART_ApplyButton";
    private const string PartCancelButton  = "PART_CancelButton";

    /// <summary>
    ///     Routed event identifier of the <see cref="Apply" /> routed event.
    /// </summary>
    public static readonly RoutedEvent ApplyEvent;

    /// <summary>
    /// One transform instance is kept for the control's lifetime and attached to whichever selector
    /// canvas the current template supplies, so its offsets survive a template change.
    /// </summary>
    private readonly TranslateTransform colorSelectorTransform = new();

    /// <summary>
    ///     Routed event identifier of the <see cref="Cancel" /> routed event.
    /// </summary>
    public static readonly RoutedEvent CancelEvent;
    private          Canvas            colorCanvas;
    private          Canvas            colorSelector;

    /// <summary>
    ///     Identifies the <see cref="SelectedColor" /> dependency property.
    /// </summary>
    public static readonly DependencyProperty SelectedColorProperty;

    private Point?           currentSelectorPosition;
    private ColorSlider      colorSlider;
    private Button           applyButton;
    private Button           cancelButton;
    /// <summary>
    /// True while UpdateRgbValues writes A, R, G and B. Otherwise each of those writes would
    /// rebuild SelectedColor from a half-updated set and re-enter OnSelectedColorChanged with a
    /// mixed color.
    /// </summary>
    private bool             surpressPropertyChanged;
    /// <summary>
    /// Cleared while CalculateColor sets SelectedColor, so the hue read back from the new RGB value
    /// does not move the slider. For a grey or black point the read-back hue is 0, which would snap
    /// the slider to 0.
    /// </summary>
    private bool             updateSpectrumSliderValue = true;
    public static readonly DependencyProperty RProperty;

    public static readonly DependencyProperty GProperty;

    public static readonly DependencyProperty BProperty;

    public static readonly DependencyProperty AProperty;

    public static readonly DependencyProperty HexColorStringProperty;

    public static readonly DependencyProperty ShowOpacityProperty;

    public static readonly DependencyProperty SliderColorProperty;

    static ColorSelector()
    {
        ApplyEvent = EventManager.RegisterRoutedEvent("Apply", RoutingStrategy.Bubble,
            typeof(RoutedEventArgs), typeof(ColorSelector));
        CancelEvent = EventManager.RegisterRoutedEvent("Cancel", RoutingStrategy.Bubble,
            typeof(RoutedEventArgs), typeof(ColorSelector));
        // Null means no color is selected. The hex string then becomes empty, while the R, G, B, A
        // values and the selector position are left unchanged.
        SelectedColorProperty = DependencyProperty.Register("SelectedColor",
            typeof(Color?), typeof(ColorSelector),
            new FrameworkPropertyMetadata
            {
                BindsTwoWayByDefault = true,
                PropertyChangedCallback = OnSelectedColorChanged,
                DefaultValue = null
            });

        // Each property gets its own metadata instance because WPF rejects one instance registered
        // for two properties. Coercion keeps every channel in 0..255 before the byte casts in
        // UpdateSelectedColor.
        var metadata1 = new PropertyMetadata(0, OnBasicColorChanged, OnCoerceColor);
        RProperty = DependencyProperty.Register(nameof(R), typeof(int), typeof(ColorSelector), metadata1);
        var metadata2 = new PropertyMetadata(0, OnBasicColorChanged, OnCoerceColor);
        GProperty = DependencyProperty.Register(nameof(G), typeof(int), typeof(ColorSelector), metadata2);
        var metadata3 = new PropertyMetadata(0, OnBasicColorChanged, OnCoerceColor);
        BProperty = DependencyProperty.Register(nameof(B), typeof(int), typeof(ColorSelector), metadata3);
        // Alpha defaults to 255, so a color built only from typed R, G and B values is opaque.
        var metadata4 = new PropertyMetadata(255, OnBasicColorChanged, OnCoerceColor);
        AProperty = DependencyProperty.Register(nameof(A), typeof(int), typeof(ColorSelector), metadata4);
        HexColorStringProperty = DependencyProperty.Register(nameof(HexColorString), typeof(string), typeof(ColorSelector), 
            new UIPropertyMetadata(string.Empty, OnHexColorStringChanged, OnCoerceHexColorString));
        ShowOpacityProperty = DependencyProperty.Register("ShowOpacity", typeof(bool), typeof(ColorSelector),
            new PropertyMetadata(false));
        SliderColorProperty = DependencyProperty.Register("SliderColor", typeof(Color), typeof(ColorSelector),
            new FrameworkPropertyMetadata(Colors.Transparent) { BindsTwoWayByDefault = true });
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorSelector),
            new FrameworkPropertyMetadata(typeof(ColorSelector)));
    }
    
    private static void OnBasicColorChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
        if (o is ColorSelector colorSelector) colorSelector.UpdateSelectedColor();
    }
    
    /// <summary>
    /// Clamps a channel to 0..255, so 300 becomes 255 and -5 becomes 0. Without this, the unchecked
    /// byte cast would wrap 300 to 44. A value whose text does not parse as int becomes 0.
    /// </summary>
    private static object OnCoerceColor(DependencyObject d, object basevalue)
    {
        ColorSelector colorSelector = d as ColorSelector;
        if (colorSelector == null) return basevalue;
        int result;
        if (int.TryParse(basevalue.ToString(), out result))
        {
            if (result > 255) return 255;
            if (result < 0) return 0;
            return basevalue;
        }
        return 0;
    }

    /// <summary>
    ///     Defines the SelectedColorChanged value handler for the <see cref="SelectedColorProperty" />.
    /// </summary>
    /// <param name="o">This object.</param>
    /// <param name="e">Event argument.</param>
    private static void OnSelectedColorChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
        if (o is ColorSelector colorSelector)
            colorSelector.OnSelectedColorChanged((Color?)e.OldValue, (Color?)e.NewValue);
    }

    private static void OnHexColorStringChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
        if (o is ColorSelector colorSelector)
            colorSelector.OnHexColorStringChanged((string)e.OldValue, (string)e.NewValue);
    }

    private static object OnCoerceHexColorString(DependencyObject d, object basevalue)
    {
        var colorSelector = (ColorSelector)d;
        return colorSelector == null ? basevalue : colorSelector.OnCoerceHexColorString(basevalue);
    }

    /// <summary>
    ///     A property wrapper for the <see cref="SliderColorProperty" />
    ///     dependency property.
    /// </summary>
    public Color SliderColor
    {
        get => (Color)GetValue(SliderColorProperty);
        set => SetValue(SliderColorProperty, value);
    }

    /// <summary>
    ///     Occurs when the apply button is clicked.
    /// </summary>
    public event RoutedEventHandler Apply
    {
        add => AddHandler(ApplyEvent, value);
        remove => RemoveHandler(ApplyEvent, value);
    }

    public event RoutedEventHandler Cancel
    {
        add => AddHandler(CancelEvent, value);
        remove => RemoveHandler(CancelEvent, value);
    }

    public bool ShowOpacity
    {
        get => (bool)GetValue(ShowOpacityProperty);
        set => SetValue(ShowOpacityProperty, value);
    }

    public string HexColorString
    {
        get => (string)GetValue(HexColorStringProperty);
        set => SetValue(HexColorStringProperty, value);
    }

    public int A
    {
        get => (int)GetValue(AProperty);
        set => SetValue(AProperty, value);
    }

    public int R
    {
        get => (int)GetValue(RProperty);
        set => SetValue(RProperty, value);
    }

    public int G
    {
        get => (int)GetValue(GProperty);
        set => SetValue(GProperty, value);
    }

    public int B
    {
        get => (int)GetValue(BProperty);
        set => SetValue(BProperty, value);
    }
    
    /// <summary>
    ///     A property wrapper for the <see cref="SelectedColorProperty" />
    ///     dependency property.
    /// </summary>
    public Color? SelectedColor
    {
        get => (Color?)GetValue(SelectedColorProperty);
        set => SetValue(SelectedColorProperty, value);
    }

    /// <summary>
    ///     When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding
    ///     layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the
    ///     method is called just before a UI element displays in an application. For more information, see Remarks.
    /// </summary>
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // Handlers are detached from the previous template's parts before the new parts are
        // fetched. A re-applied template then neither doubles the handlers nor keeps old elements
        // responding.
        if (applyButton != null) applyButton.Click -= ApplyButtonHandler;
        applyButton = GetTemplateChild(PartApplyButton) as Button;
        if (applyButton != null) applyButton.Click += ApplyButtonHandler;
        if (cancelButton != null) cancelButton.Click -= CancelButtonHandler;
        cancelButton = GetTemplateChild(PartCancelButton) as Button;
        if (cancelButton != null) cancelButton.Click += CancelButtonHandler;
        if (colorCanvas != null)
        {
            colorCanvas.MouseLeftButtonDown -= ColorCanvasMouseLeftButtonDownHandled;
            colorCanvas.MouseLeftButtonUp -= ColorCanvasMouseLeftButtonHandled;
            colorCanvas.MouseMove -= ColorCanvasMouseMoveHandled;
            colorCanvas.SizeChanged -= ColorCanvasSizeChangedHandled;
        }

        colorCanvas = GetTemplateChild(PartColorCanvas) as Canvas;
        if (colorCanvas != null)
        {
            colorCanvas.MouseLeftButtonDown += ColorCanvasMouseLeftButtonDownHandled;
            colorCanvas.MouseLeftButtonUp += ColorCanvasMouseLeftButtonHandled;
            colorCanvas.MouseMove += ColorCanvasMouseMoveHandled;
            colorCanvas.SizeChanged += ColorCanvasSizeChangedHandled;
        }

        colorSelector = GetTemplateChild(PartColorSelector) as Canvas;
        if (colorSelector != null) colorSelector.RenderTransform = colorSelectorTransform;
        if (colorSlider != null) colorSlider.ValueChanged -= ColorSliderValueChangedHandler;
        colorSlider = GetTemplateChild(PartColorSlider) as ColorSlider;
        if (colorSlider != null) colorSlider.ValueChanged += ColorSliderValueChangedHandler;
        // Runs after all parts are fetched. A color set before the template was applied could not
        // place the selector, since UpdateColorSelectorPosition returns early while the slider or
        // canvas is missing.
        UpdateRgbValues(SelectedColor);
        UpdateColorSelectorPosition(SelectedColor);
    }

    private void CancelButtonHandler(object sender, RoutedEventArgs e)
    {
        OnCancel();
    }

    private void ApplyButtonHandler(object sender, RoutedEventArgs e)
    {
        OnApply();
    }

    /// <summary>
    /// Null, empty or parseable text is accepted unchanged. Text that fails and lacks a leading '#'
    /// is retried with one, so 'FF0000' becomes '#FF0000'. If that also fails, the value is
    /// replaced by white as '#FFFFFFFF'.
    /// </summary>
    private object OnCoerceHexColorString(object newValue)
    {
        var newHexValue = newValue as string;
        var coercedHexValue = newHexValue;
        try
        {
            if (!string.IsNullOrEmpty(coercedHexValue))
                ColorConverter.ConvertFromString(newHexValue);
        }
        catch
        {
            if (!string.IsNullOrEmpty(coercedHexValue) && !newHexValue.StartsWith("#"))
            {
                newHexValue = "#" + newHexValue;
                coercedHexValue = newHexValue;
                try
                {
                    ColorConverter.ConvertFromString(newHexValue);
                }
                catch
                {
                    var defaultColor = Colors.White;
                    return defaultColor.ToString();
                }
            }
            else
            {
                return Colors.White.ToString();
            }
        }

        return coercedHexValue;
    }

    /// <summary>
    ///     Raised when the control is applied.
    /// </summary>
    protected virtual void OnApply()
    {
        RaiseEvent(new RoutedEventArgs(ApplyEvent));
    }

    protected virtual void OnCancel()
    {
        RaiseEvent(new RoutedEventArgs(CancelEvent));
    }

    protected virtual void OnHexColorStringChanged(string oldValue, string newValue)
    {
        // Returns when the text already equals the formatted SelectedColor. This breaks the loop
        // from SelectedColor to HexColorString and back, and keeps text the control wrote itself
        // from being reparsed.
        if (GetFormatedColorString(SelectedColor).Equals(newValue)) return;
        Color? newColor = null;
        if (!string.IsNullOrEmpty(newValue))
            newColor = (Color?)ColorConverter.ConvertFromString(newValue);
        UpdateSelectedColor(newColor);
    }

    /// <summary>
    ///     Raised when the <see cref="SelectedColorProperty" /> has been changed.
    /// </summary>
    /// <param name="oldValue">The old property value.</param>
    /// <param name="newValue">The new property value.</param>
    protected virtual void OnSelectedColorChanged(Color? oldValue, Color? newValue)
    {
        // The hex string is updated first. Its change handler sees that it matches the new color
        // and returns without setting SelectedColor again.
        UpdateHexadecimalString(GetFormatedColorString(newValue));
        UpdateRgbValues(newValue);
        UpdateColorSelectorPosition(newValue);
    }

    /// <summary>
    ///     Calculates the relative position in the nunit square of the color selector and updates
    ///     is screen position.
    /// </summary>
    /// <param name="point">Single point holding the position in aboslute screen coordinates within the color spectrum</param>
    /// <param name="updateColor">Indicated whether a <see cref="SelectedColor" /> should be directly updated.</param>
    private void UpdatePositionAndColor(Point point, bool updateColor)
    {
        // Clamps to the canvas, centres the selector graphic on the point, then stores the point
        // normalised to 0..1. On a 200 by 100 canvas, a drag to (250, 50) clamps to (200, 50) and
        // stores (1, 0.5), that is saturation 1 and value 0.5.
        if (point.Y < 0) point.Y = 0;
        if (point.X < 0) point.X = 0;
        if (point.X > colorCanvas.ActualWidth) point.X = colorCanvas.ActualWidth;
        if (point.Y > colorCanvas.ActualHeight) point.Y = colorCanvas.ActualHeight;
        colorSelectorTransform.X = point.X - colorSelector.Width / 2;
        colorSelectorTransform.Y = point.Y - colorSelector.Height / 2;
        point.X = point.X / colorCanvas.ActualWidth;
        point.Y = point.Y / colorCanvas.ActualHeight;
        // Stored normalised so a canvas resize can rescale it and a slider change can recompute
        // the color from it.
        currentSelectorPosition = point;
        if (updateColor)
            CalculateColor(point);
    }

    /// <summary>
    ///     Tells the UI to update the overall color value of the widget.
    /// </summary>
    /// <param name="color">Optional new color value</param>
    private void UpdateSelectedColor(Color? color)
    {
        // When modified directly from XAML, UI is not updated correctly. This method does it.
        Color? newValue;
        if (!color.HasValue)
            newValue = null;
        else
            newValue = Color.FromArgb(color.Value.A, color.Value.R, color.Value.G, color.Value.B);
        SelectedColor = newValue;
    }
    
    /// <summary>
    ///     Tells the UI to update the overall color value of the widget.
    /// </summary>
    private void UpdateSelectedColor()
    {
        // When modified directly from XAML, UI is not updated correctly. This method does it.
        if (surpressPropertyChanged) return;
        // The byte casts rely on OnCoerceColor having kept A, R, G and B within 0..255.
        SelectedColor = Color.FromArgb((byte)A, (byte)R, (byte)G, (byte)B);
    }

    private void ColorCanvasSizeChangedHandled(object sender, SizeChangedEventArgs e)
    {
        // Rescales the stored position to the new size and only moves the graphic. The color is
        // not recalculated, so resizing never changes SelectedColor.
        if (!currentSelectorPosition.HasValue) return;
        var point = new Point
        {
            X = currentSelectorPosition.Value.X * e.NewSize.Width,
            Y = currentSelectorPosition.Value.Y * e.NewSize.Height
        };
        UpdatePositionAndColor(point, false);
    }

    private void ColorCanvasMouseMoveHandled(object sender, MouseEventArgs e)
    {
        // Only a drag with the left button held changes the color; plain hovering is ignored.
        if (e.LeftButton != MouseButtonState.Pressed) return;
        var point = e.GetPosition(colorCanvas);
        UpdatePositionAndColor(point, true);
        Mouse.Synchronize();
    }

    private void ColorCanvasMouseLeftButtonHandled(object sender, MouseButtonEventArgs e)
    {
        colorCanvas.ReleaseMouseCapture();
    }

    private void ColorCanvasMouseLeftButtonDownHandled(object sender, MouseButtonEventArgs e)
    {
        var point = e.GetPosition(colorCanvas);
        UpdatePositionAndColor(point, true);
        // Capturing the mouse keeps MouseMove arriving after the drag leaves the canvas, and the
        // clamping in UpdatePositionAndColor pins the selector to the edge. Handled stops the
        // press from bubbling to parent elements.
        colorCanvas.CaptureMouse();
        e.Handled = true;
    }

    private void ColorSliderValueChangedHandler(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        // A hue change recomputes the color from the stored point. Nothing happens before a point
        // exists or while no color is selected.
        if (!currentSelectorPosition.HasValue) return;
        if (SelectedColor is not null) CalculateColor(currentSelectorPosition.Value);
    }

    /// <summary>
    /// Hue comes from the slider, saturation from x and value from 1 - y, so the top edge is
    /// brightest. Alpha keeps the current A. With hue 0 and point (0.5, 0.5), the result is R 128,
    /// G 64, B 64.
    /// </summary>
    private void CalculateColor(Point point)
    {
        // Points are scaled between 0, 1
        var hsv = new HsvColor(colorSlider.Value, 1, 1)
        {
            S = point.X,
            V = 1 - point.Y
        };
        var rgb = ColorUtils.ConvertHsvToRgb(hsv.H, hsv.S, hsv.V);
        // The flag is false only during the SelectedColor assignment, whose change handler runs
        // synchronously within it.
        updateSpectrumSliderValue = false;
        SelectedColor = Color.FromArgb((byte)A, rgb.R, rgb.G, rgb.B);
        updateSpectrumSliderValue = true;
    }

    private void UpdateColorSelectorPosition(Color? color)
    {
        // If the color is the same as a color that can be selected using the 
        // current control state, then calculate the relative point for the 
        // current color on the canvas and position the selector graphic accordingly.
        // Otherwise move the selector to the top left corner (minimal saturation and value)
        // and rearrange the slider accordingly
        if (colorSlider == null || colorCanvas == null || !color.HasValue) return;
        // Maps the color back to the canvas: hue to the slider, saturation to x and 1 - value to
        // y. The selector graphic is shifted up and left by 5 units. With the slider or canvas
        // missing, or a null color, the selector keeps its last position.
        currentSelectorPosition = null;
        var hsv = ColorUtils.ConvertRgbToHsv(color.Value.R, color.Value.G, color.Value.B);
        if (updateSpectrumSliderValue) colorSlider.Value = hsv.H;
        var point = new Point(hsv.S, 1 - hsv.V);
        currentSelectorPosition = point;
        colorSelectorTransform.X = point.X * colorCanvas.Width  - 5;
        colorSelectorTransform.Y = point.Y * colorCanvas.Height - 5;
    }

    /// <summary>
    ///     Assigns the current <see cref="SelectedColor" /> value to the individual R,G,B controls
    /// </summary>
    private void UpdateRgbValues(Color? color)
    {
        if (!color.HasValue) return;
        try
        {
            // The finally block clears the flag even if a setter throws. Otherwise, later R, G, B
            // or A edits would stop updating SelectedColor.
            surpressPropertyChanged = true;
            A = color.Value.A;
            R = color.Value.R;
            G = color.Value.G;
            B = color.Value.B;
        }
        finally
        {
            surpressPropertyChanged = false;
        }
    }

    /// <summary>
    ///     Returns the hexadecimalcolor string value from a given color. If the alpha component
    ///     is ff then the alpha will be suppressed.
    /// </summary>
    /// <param name="colorToFormat">The color to format. Is null, String.Empty will be returned.</param>
    /// <returns>An RGB Hex color string value.</returns>
    private string GetFormatedColorString(Color? colorToFormat)
    {
        if (!colorToFormat.HasValue) return string.Empty;
        var formattedColor = colorToFormat.ToString();
        // Color.ToString yields '#AARRGGBB'. For alpha 255 the leading 'FF' pair is dropped, so
        // '#FFFF0000' becomes '#FF0000'. A null color gives an empty string.
        if (colorToFormat.Value.A == 255) return "#" + formattedColor.Substring(3, formattedColor.Length - 3);
        return formattedColor;
    }

    /// <param name="newValue">The new value to assign to the hexadecimal string.</param>
    /// <param name="modifyFromUI">
    ///     If set to true, an invalid color value will be converted to its white equivalence
    ///     otherwise the hexadecionalString will be modified.
    /// </param>
    private void UpdateHexadecimalString(string newValue, bool modifyFromUI = false)
    {
        // With modifyFromUI set, text that fails to parse is replaced by white as '#FFFFFFFF'.
        // Otherwise the value is assigned as is and left to OnCoerceHexColorString.
        if (modifyFromUI)
            try
            {
                if (!string.IsNullOrEmpty(newValue))
                    ColorConverter.ConvertFromString(newValue);
                HexColorString = newValue;
            }
            catch
            {
                HexColorString = Colors.White.ToString();
            }
        else
            HexColorString = newValue;
    }
}
