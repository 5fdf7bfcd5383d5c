/*
 * Extends the WPF slider with a committed FinalValue alongside the live Value. Setting FinalValue
 * pushes it into Value through its change callback. Value flows back into FinalValue when the left
 * mouse button is released, when an arrow key is released, or when Value changes while neither is
 * held and Value has an active binding. Every Value change also invalidates the template's tick
 * bars so they redraw. The remaining properties carry no logic in this class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf;

/// <summary>
/// Both parts are optional. A missing part, or one of another type, leaves its field null, and the
/// code skips it.
/// </summary>
[TemplatePart(Name = "PART_TopTick", Type = typeof(TickBar))]
[TemplatePart(Name = "PART_BottomTick", Type = typeof(TickBar))]
public class Slider : System.Windows.Controls.Slider
{
    private TickBar bottomTickBar;
    private TickBar topTickBar;

    public static readonly DependencyProperty TickAnnotationForegroundProperty =
        DependencyProperty.Register("TickAnnotationForeground", typeof(Brush), typeof(Slider),
        new PropertyMetadata(SystemColors.ControlTextBrush));


    public static readonly DependencyProperty TickAnnotationsProperty =
        DependencyProperty.Register("TickAnnotations", typeof(string), typeof(Slider), new PropertyMetadata(null));

    public static readonly DependencyProperty AnnotationAndGlyphProperty =
        DependencyProperty.Register("AnnotationAndGlyph", typeof(bool), typeof(Slider), new PropertyMetadata(false));

    public static readonly DependencyProperty FinalValueProperty =
        DependencyProperty.Register("FinalValue", typeof(double), typeof(Slider),
        new PropertyMetadata(0.0, new PropertyChangedCallback(FinalValueChanged)));

    public static readonly DependencyProperty ShowMinAndMaxTicksProperty = DependencyProperty.Register("ShowMinAndMaxTicks", typeof(bool), typeof(Slider), new PropertyMetadata(false));

    /// <summary>
    /// Points the default style key at this type, so that the style for this class is looked up
    /// instead of the base slider's.
    /// </summary>
    static Slider()
    {
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Slider),
            new FrameworkPropertyMetadata(typeof(Slider)));
    }

    public bool ShowMinAndMaxTicks
    {
        get { return (bool)GetValue(ShowMinAndMaxTicksProperty); }
        set { SetValue(ShowMinAndMaxTicksProperty, value); }
    }

    /// <summary>
    /// Setting FinalValue moves Value. When OnValueChanged then writes the same number back,
    /// FinalValue does not change, so this callback does not run again.
    /// </summary>
    private static void FinalValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        var slider = (Slider)dependencyObject;
        slider.Value = slider.FinalValue;
    }

    public double FinalValue
    {
        get => (double)this.GetValue(FinalValueProperty);
        set
        {
            SetValue(FinalValueProperty, value);
        }
    }

    public bool AnnotationAndGlyph
    {
        get => (bool)this.GetValue(AnnotationAndGlyphProperty);
        set
        {
            SetValue(AnnotationAndGlyphProperty, value);
        }
    }

    public Brush TickAnnotationForeground
    {
        get => (Brush)this.GetValue(TickAnnotationForegroundProperty);
        set
        {
            this.SetValue(TickAnnotationForegroundProperty, value);
        }
    }

    public string TickAnnotations
    {
        get => (string)this.GetValue(TickAnnotationsProperty);
        set
        {
            SetValue(TickAnnotationsProperty, value);
        }
    }
    
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        this.bottomTickBar = this.GetTemplateChild("PART_BottomTick") as TickBar;
        this.topTickBar = this.GetTemplateChild("PART_TopTick") as TickBar;
    }

    protected override void OnValueChanged(double oldValue, double newValue)
    {
        base.OnValueChanged(oldValue, newValue);
        // Commits only when no drag or arrow key is in progress and Value is driven by an active
        // binding. For an unbound Value the binding expression is null, and the Active check
        // fails.
        if ((Mouse.LeftButton != MouseButtonState.Pressed && !Keyboard.IsKeyDown(Key.Down)) && (!Keyboard.IsKeyDown(Key.Right) && !Keyboard.IsKeyDown(Key.Left)) && (!Keyboard.IsKeyDown(Key.Up) && GetBindingExpression(RangeBase.ValueProperty)?.Status == BindingStatus.Active))
        {
            FinalValue = this.Value;
        }
    }

    protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
    {
        base.OnPreviewMouseLeftButtonUp(e);
        // Releasing the mouse commits the value left by a drag or a click.
        FinalValue = this.Value;
    }

    protected override void OnPreviewKeyUp(KeyEventArgs e)
    {
        base.OnPreviewKeyUp(e);
        // Only the four arrow keys commit; other keys do not.
        if (e.IsUp && (e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Up || e.Key == Key.Down))
        {
            FinalValue = this.Value;
        }
    }

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        // Each Value change redraws whichever tick bars the template supplied, so their OnRender
        // runs against the new value.
        if (e.Property == RangeBase.ValueProperty)
        {
            this.bottomTickBar?.InvalidateVisual();
            this.topTickBar?.InvalidateVisual();
        }
    }
}
