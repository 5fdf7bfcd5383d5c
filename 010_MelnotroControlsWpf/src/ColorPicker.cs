/*
 * A WPF drop-down control that lets the user pick a brush from palettes, from a list of recently
 * picked brushes, or from a color editor shown inside an expander. OnApplyTemplate looks up the
 * template parts and hooks their events. Opening the popup syncs the editor to the current brush
 * and moves focus into a list. The editor's Apply event builds a solid brush and sends it through
 * the same OnSelectBrush path as the command. OnSelectBrush freezes and selects the brush, records
 * it in a recent stack shared by every ColorPicker, and closes the drop-down. Custom brushes live
 * in a static queue that is created and filled with white brushes during type initialization.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Binding = System.Windows.Data.Binding;
using Brushes = System.Windows.Media.Brushes;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using ListBox = System.Windows.Controls.ListBox;
using TraversalRequest = System.Windows.Input.TraversalRequest;

namespace Melnotro.Controls.Wpf;

[TemplatePart(Name = PopupTemplateName, Type = typeof(Popup))]
[TemplatePart(Name = ColorSelectorTemplateName, Type = typeof(ColorSelector))]
[TemplatePart(Name = RecentBrushesTemplateName, Type = typeof(ListBox))]
[TemplatePart(Name = PaletBrushesTemplateName, Type = typeof(ListBox))]
[TemplatePart(Name = ColorSelectorExpanderTemplateName, Type = typeof(Expander))]
public class ColorPicker : Control
{
    private const string RecentBrushesTemplateName = "PART_RecentBrushes";
    private const string PaletBrushesTemplateName = "PART_PaletBrushes";
    private const string PopupTemplateName = "PART_Popup";
    private const string ColorSelectorTemplateName = "PART_ColorSelector";
    private const string ColorSelectorExpanderTemplateName = "PART_ColorSelectorExpander";

    /// <summary>
    /// Default value of SelectedBrush; the null-forgiving operator is needed because ConvertFrom
    /// returns a nullable object.
    /// </summary>
    private static readonly Brush DefaultBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#7a4240")!;
    /// <summary>
    /// Static, so one stack with a limit of 10 is shared by every ColorPicker in the process.
    /// </summary>
    private static readonly LimitedStack<Brush> recentCollectionBrushes = new(10);
    /// <summary>
    /// Has no initializer, but the CustomBrushesPropertyKey initializer below calls the
    /// CustomCollectionBrushes getter, which creates and fills it during type initialization.
    /// </summary>
    private static LimitedQueue<Brush>? customCollectionBrushes;

    private Popup? dropDownPopup;
    private ColorSelector? colorSelector;
    private ListBox? recentBrushes;
    private ListBox? paletBrushes;
    private Expander? selectorExpander;

    /// <summary>
    /// BindsTwoWayByDefault makes a plain binding on SelectedBrush write picked brushes back to its
    /// source.
    /// </summary>
    public static readonly DependencyProperty SelectedBrushProperty = DependencyProperty.Register(nameof(SelectedBrush)
        , typeof(Brush), typeof(ColorPicker)
        , new FrameworkPropertyMetadata(DefaultBrush, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    
    /// <summary>
    /// The coerce callback forces the value to false while IsReadOnly is true, so Space or code
    /// cannot open a read-only picker.
    /// </summary>
    public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(nameof(IsDropDownOpen)
        , typeof(bool), typeof(ColorPicker), new PropertyMetadata(false, null, IsDropDownOpenCoerceValueCallback));

    /// <summary>
    /// The default value is the shared static stack, so every instance exposes the same recent
    /// collection.
    /// </summary>
    public static readonly DependencyPropertyKey RecentBrushesPropertyKey = DependencyProperty.RegisterReadOnly(nameof(RecentBrushes)
        , typeof(IEnumerable<Brush>), typeof(ColorPicker), new PropertyMetadata(recentCollectionBrushes));

    public static readonly DependencyProperty RecentBrushesProperty = RecentBrushesPropertyKey.DependencyProperty;

    public static readonly DependencyProperty PalettesProperty = DependencyProperty.Register(nameof(Palettes)
        , typeof(IEnumerable<PaletteBrush>), typeof(ColorPicker), new PropertyMetadata(PaletteBrush.Palettes));

    /// <summary>
    /// Reading CustomCollectionBrushes here is what creates the static queue, before any instance
    /// exists.
    /// </summary>
    public static readonly DependencyPropertyKey CustomBrushesPropertyKey = DependencyProperty.RegisterReadOnly(nameof(CustomBrushes), typeof(IEnumerable<Brush>), typeof(ColorPicker), new PropertyMetadata(CustomCollectionBrushes));
    public static readonly DependencyProperty CustomBrushesProperty = CustomBrushesPropertyKey.DependencyProperty;

    /// <summary>
    /// size of brush rectangle in the recent brush collection and palets
    /// </summary>
    public static readonly DependencyProperty RectangleSizeProperty = DependencyProperty.Register(nameof(RectangleSize)
        , typeof(int), typeof(ColorPicker), new PropertyMetadata(16));

    /// <summary>
    /// Brush rectangle stroke of brush rectangle in the recent brush collection and palets
    /// </summary>
    public static readonly DependencyProperty RectangleStrokeProperty = DependencyProperty.Register(nameof(RectangleStroke)
        , typeof(Brush), typeof(ColorPicker), new PropertyMetadata(Brushes.Black));

    /// <summary>
    /// Per instance and false until this instance selects a brush with CanShowRecentBrush true,
    /// even if the shared stack already holds brushes.
    /// </summary>
    public static readonly DependencyPropertyKey HasRecentBrushPropertyKey = DependencyProperty.RegisterReadOnly(
        nameof(HasRecentBrush), typeof(bool), typeof(ColorPicker), new PropertyMetadata(false));

    public static readonly DependencyProperty HasRecentBrushProperty = HasRecentBrushPropertyKey.DependencyProperty;

    public static readonly DependencyProperty ShowOpacityProperty =
        DependencyProperty.Register(nameof(ShowOpacity), typeof(bool), typeof(ColorPicker), new PropertyMetadata(false));

    public static readonly DependencyProperty IsReadOnlyProperty =
        DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(ColorPicker), new PropertyMetadata(false));

    public static readonly DependencyProperty CanDefineCustomColorsProperty =
        DependencyProperty.Register(nameof(CanDefineCustomColors), typeof(bool), typeof(ColorPicker), new PropertyMetadata(true));

    public static readonly DependencyProperty CanShowRecentBrushProperty =
        DependencyProperty.Register(nameof(CanShowRecentBrush), typeof(bool), typeof(ColorPicker), new PropertyMetadata(true));

    private RelayCommand<Brush>? selectBrushCommand;

    /// <summary>
    /// Tab cycles only inside the control, while Ctrl+Tab and arrow-key navigation are turned off.
    /// The default style key makes the theme style keyed by this type apply.
    /// </summary>
    static ColorPicker()
    {
        KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(ColorPicker)
            , new FrameworkPropertyMetadata(KeyboardNavigationMode.Local));
        KeyboardNavigation.ControlTabNavigationProperty.OverrideMetadata(typeof(ColorPicker)
            , new FrameworkPropertyMetadata(KeyboardNavigationMode.None));
        KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(ColorPicker)
            , new FrameworkPropertyMetadata(KeyboardNavigationMode.None));
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorPicker), new FrameworkPropertyMetadata(typeof(ColorPicker)));
        HorizontalAlignmentProperty.OverrideMetadata(typeof(ColorPicker)
            , new FrameworkPropertyMetadata(HorizontalAlignment.Left));
        VerticalAlignmentProperty.OverrideMetadata(typeof(ColorPicker), new FrameworkPropertyMetadata(VerticalAlignment.Center));
    }

    private static object IsDropDownOpenCoerceValueCallback(DependencyObject obj, object baseValue)
    {
        //Make sure it's close if is readonly
        if (obj is ColorPicker { IsReadOnly: true })
        {
            return false;
        }

        return baseValue;
    }

    public bool CanShowRecentBrush
    {
        get => (bool)GetValue(CanShowRecentBrushProperty);

        set => SetValue(CanShowRecentBrushProperty, value);
    }

    public bool IsReadOnly
    {
        get => (bool)GetValue(IsReadOnlyProperty);

        set => SetValue(IsReadOnlyProperty, value);
    }

    public bool CanDefineCustomColors
    {
        get => (bool)GetValue(CanDefineCustomColorsProperty);

        set => SetValue(CanDefineCustomColorsProperty, value);
    }

    public bool ShowOpacity
    {
        get => (bool)GetValue(ShowOpacityProperty);

        set => SetValue(ShowOpacityProperty, value);
    }

    public IEnumerable<PaletteBrush> Palettes
    {
        get => (IEnumerable<PaletteBrush>)GetValue(PalettesProperty);

        set => SetValue(PalettesProperty, value);
    }

    /// <summary>
    /// The setter is public but writes through the read-only key, which is only possible from
    /// inside this class.
    /// </summary>
    public bool HasRecentBrush
    {
        get => (bool)GetValue(HasRecentBrushProperty);

        set => SetValue(HasRecentBrushPropertyKey, value);
    }

    public IEnumerable<Brush> RecentBrushes => (IEnumerable<Brush>)GetValue(RecentBrushesProperty);

    public IEnumerable<Brush> CustomBrushes => (IEnumerable<Brush>)GetValue(CustomBrushesProperty);

    public bool IsDropDownOpen
    {
        get => (bool)GetValue(IsDropDownOpenProperty);

        set => SetValue(IsDropDownOpenProperty, value);
    }

    public Brush SelectedBrush
    {
        get => (Brush)GetValue(SelectedBrushProperty);

        set => SetValue(SelectedBrushProperty, value);
    }

    /// <summary>
    /// Created once per instance on first read; the command parameter is the Brush handed to
    /// OnSelectBrush.
    /// </summary>
    public ICommand SelectBrushCommand => selectBrushCommand ??= new RelayCommand<Brush>(OnSelectBrush);

    private void OnSelectBrush(Brush brush)
    {
        // Freezing makes the brush immutable before it is stored and shared; WPF throws if the
        // brush cannot be frozen, and a null brush fails here.
        brush.Freeze();

        //select brush
        SelectedBrush = brush;

        if (CanShowRecentBrush)
        {
            //Push it in recent brushes
            if (!recentCollectionBrushes.Contains(brush))
            {
                // Only brushes not already in the shared stack are pushed.
                recentCollectionBrushes.Push(brush);
            }

            IsDropDownOpen = false;
            // Recomputed from the shared stack's count after every selection while recent brushes
            // are shown.
            HasRecentBrush = recentCollectionBrushes.Count > 0;
        }
        else
        {
            // With recent brushes hidden, the stack and HasRecentBrush are left unchanged.
            IsDropDownOpen = false;
        }
    }

    public int RectangleSize
    {
        get => (int)GetValue(RectangleSizeProperty);
        set => SetValue(RectangleSizeProperty, value);
    }

    public Brush RectangleStroke
    {
        get => (Brush)GetValue(RectangleStrokeProperty);
        set => SetValue(RectangleStrokeProperty, value);
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // Handlers are removed from the previous popup before the lookup, so re-templating does
        // not leave handlers on a discarded part.
        if (dropDownPopup != null)
        {
            dropDownPopup.Opened -= DropDownPopupOpenedHandler;
            dropDownPopup.Closed -= DropDownPopupClosedHandler;
        }

        // A missing part leaves the field null, and every later use checks for null.
        dropDownPopup = GetTemplateChild(PopupTemplateName) as Popup;
        if (dropDownPopup != null)
        {
            dropDownPopup.Opened += DropDownPopupOpenedHandler;
            dropDownPopup.Closed += DropDownPopupClosedHandler;
        }

        if (colorSelector != null)
        {
            colorSelector.Apply -= ColorSelectorApplyHandler;
        }

        colorSelector = GetTemplateChild(ColorSelectorTemplateName) as ColorSelector;

        if (colorSelector != null)
        {
            colorSelector.Apply += ColorSelectorApplyHandler;
            // Cancel goes through Close, which also collapses the expander and returns focus to
            // the picker.
            colorSelector.Cancel += (s, e) => { Close(); };
        }

        // These parts are only kept for moving focus on open and for collapsing the editor.
        recentBrushes = GetTemplateChild(RecentBrushesTemplateName) as ListBox;
        paletBrushes = GetTemplateChild(PaletBrushesTemplateName) as ListBox;
        selectorExpander = GetTemplateChild(ColorSelectorExpanderTemplateName) as Expander;
    }

    private void DropDownPopupClosedHandler(object? sender, EventArgs e)
    {
        // Collapsing on close means the next opening starts with the editor folded away.
        CollapseExpander();
    }

    private void ColorSelectorApplyHandler(object? sender, RoutedEventArgs e)
    {
        // SelectedColor is nullable; with no color set, Apply does nothing and the drop-down stays
        // open.
        if (colorSelector?.SelectedColor != null)
        {
            var brush = new SolidColorBrush(colorSelector.SelectedColor.Value);
            // The queue already exists from type initialization, so this enqueue always happens.
            customCollectionBrushes?.Enqueue(brush);

            CollapseExpander();
            // OnSelectBrush then freezes the new brush, selects it and closes the drop-down.
            OnSelectBrush(brush);
        }
    }

    private void CollapseExpander()
    {
        // Focus returns to the picker only when the expander part exists.
        if (selectorExpander != null)
        {
            selectorExpander.IsExpanded = false;
            Focus();
        }
    }

    private void DropDownPopupOpenedHandler(object? sender, EventArgs e)
    {
        if (colorSelector != null)
        {
            // Each time the popup opens, the editor is synced to the current brush when
            // SelectedBrush is a SolidColorBrush at that moment.
            if (SelectedBrush is SolidColorBrush solidBrush)
            {
                colorSelector.SelectedColor = solidBrush.Color;
            }
        }

        // Focus goes to the recent list only when it is shown and this instance has recorded a
        // brush; otherwise it goes to the palette list.
        if (CanShowRecentBrush && HasRecentBrush && recentBrushes != null)
        {
            recentBrushes.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
        else if (paletBrushes != null)
        {
            paletBrushes.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // The base handler runs first. Space toggles the drop-down, and opening is still blocked
        // by the coerce callback when read-only. Escape only closes.
        base.OnKeyDown(e);
        if(e.Key == Key.Space){
            IsDropDownOpen = !IsDropDownOpen;
        }

        if (e.Key == Key.Escape)
        {
            IsDropDownOpen = false;
        }
    }

    protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnIsKeyboardFocusWithinChanged(e);
        // The code runs only when focus has just left the control while the drop-down is open.
        if (IsDropDownOpen && !IsKeyboardFocusWithin)
        {
            // No focused element (for example null) closes the drop-down directly.
            if (!(Keyboard.FocusedElement is DependencyObject))
            {
                Close();
            }
            else if (dropDownPopup != null && !dropDownPopup.IsKeyboardFocusWithin)
            {
                Close();
            }
        }
    }

    private void Close()
    {
        // A no-op when already closed, so a Cancel from the editor does not collapse it or pull
        // focus back to the picker.
        if (!IsDropDownOpen)
        {
            return;
        }

        IsDropDownOpen = false;
        CollapseExpander();
    }

    private static LimitedQueue<Brush> CustomCollectionBrushes
    {
        get
        {
            if (customCollectionBrushes == null)
            {
                // The queue is created with a limit of 10 and filled with ten separate white
                // brushes, so the custom list shows ten slots from the start.
                customCollectionBrushes = new LimitedQueue<Brush>(10);
                // Fill the queue with white brushes
                for (int i = 0; i < 10; i++)
                {
                    customCollectionBrushes.Enqueue((SolidColorBrush)new BrushConverter().ConvertFrom("#ffffff")!);
                }
            }

            return customCollectionBrushes;
        }
    }
}
