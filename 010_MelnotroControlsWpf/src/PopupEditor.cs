/*
 * Provides a templated control that shows a toggle button which opens a popup editor, and in
 * LinkButton mode labels that button with a preview string or a fallback text. OnApplyTemplate
 * looks up the button, popup and content presenter parts, hooks the popup's open and close events,
 * and fills in the button label; later changes to PreviewText or EmptyText refresh the label
 * through a shared callback. When the popup opens, it is closed again at once if there is no
 * content or the control is inactive or disabled; otherwise focus moves into the content and the
 * opened command runs. Enter closes an open popup, and when trimming is on, the tooltip appears
 * only if the text no longer fits.
 */
namespace Melnotro.Controls.Wpf;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Helpers;

/// <summary>
/// The template is expected to supply these named parts; the lookups use 'as' casts, so a missing
/// or mistyped part comes back null rather than throwing.
/// </summary>
[TemplatePart(Name = PartToggleButton, Type = typeof(ToggleButton))]
[TemplatePart(Name = PartPopup, Type = typeof(Popup))]
[TemplatePart(Name = PartPopupContent, Type = typeof(ContentPresenter))]
public class PopupEditor : UserControl
{
    public const string PartToggleButton = "PART_ToggleButton";
    public const string PartPopup = "PART_Popup";
    public const string PartPopupContent = "PART_PopupContent";

    private ToggleButton? button;
    private Popup? popup;
    private ContentPresenter? popupContent;

    public PlacementMode Placement
    {
        get => (PlacementMode)GetValue(PlacementProperty);
        set => SetValue(PlacementProperty, value);
    }

    /// <summary>
    /// Resolved once when the type is first initialized and shared as the default by every
    /// instance. Static initializers run in textual order, so this must stay above
    /// PreviewTextForegroundProperty, whose metadata reads it.
    /// </summary>
    private static readonly Brush DefaultPreviewForegroundBrush = ResourceHelper.GetSolidBrushByKey("LinkBrush");

    public Brush PreviewTextForeground
    {
        get => (Brush)GetValue(PreviewTextForegroundProperty);
        set => SetValue(PreviewTextForegroundProperty, value);
    }

    public Style ButtonStyle
    {
        get => (Style)GetValue(ButtonStyleProperty);
        set => SetValue(ButtonStyleProperty, value);
    }

    public object ButtonContent
    {
        get => GetValue(ButtonContentProperty);
        set => SetValue(ButtonContentProperty, value);
    }

    public PopupEditorMode Mode
    {
        get => (PopupEditorMode)GetValue(ModeProperty);
        set => SetValue(ModeProperty, value);
    }

    public bool IsChecked
    {
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    public bool IsActive
    {
        get => (bool)GetValue(IsActiveProperty);
        set => SetValue(IsActiveProperty, value);
    }

    public TextTrimming PreviewTextTrimming
    {
        get => (TextTrimming)GetValue(PreviewTextTrimmingProperty);
        set => SetValue(PreviewTextTrimmingProperty, value);
    }

    public TextWrapping PreviewTextWrapping
    {
        get => (TextWrapping)GetValue(PreviewTextWrappingProperty);
        set => SetValue(PreviewTextWrappingProperty, value);
    }

    public bool ShowTextDecoration
    {
        get => (bool)GetValue(ShowTextDecorationProperty);
        set => SetValue(ShowTextDecorationProperty, value);
    }

    /// <summary>
    /// Registered for both PreviewText and EmptyText, so a change to either relabels the button,
    /// but only in LinkButton mode; other modes leave the button content alone.
    /// </summary>
    private static void PreviewTextChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
    {
        if (obj is PopupEditor fe && fe.Mode == PopupEditorMode.LinkButton)
        {
            fe.UpdatePreviewText();
        }
    }

    public string EmptyText
    {
        get => (string)GetValue(EmptyTextProperty);
        set => SetValue(EmptyTextProperty, value);
    }

    public ICommand PopupOpenedCommand
    {
        get => (ICommand)GetValue(PopupOpenedCommandProperty);
        set => SetValue(PopupOpenedCommandProperty, value);
    }

    public ICommand PopupClosedCommand
    {
        get => (ICommand)GetValue(PopupClosedCommandProperty);
        set => SetValue(PopupClosedCommandProperty, value);
    }

    public string? PreviewText
    {
        get => (string?)GetValue(PreviewTextProperty);
        set => SetValue(PreviewTextProperty, value);
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // Parts are fetched again on every template application, replacing any earlier references.
        this.popupContent = this.GetTemplateChild(PartPopupContent) as ContentPresenter;
        this.popup = this.GetTemplateChild(PartPopup) as Popup;
        this.button = this.GetTemplateChild(PartToggleButton) as ToggleButton;

        // Detaching first keeps the handlers from being attached twice when the template yields
        // the same popup instance again.
        if (this.popup != null)
        {
            this.popup.Opened -= this.PopupOpened;
            this.popup.Closed -= this.PopupClosed;
        }

        if (this.popup != null)
        {
            this.popup.Opened += this.PopupOpened;
            this.popup.Closed += this.PopupClosed;
        }

        // Values set before the template existed could not reach the button, so the label is
        // filled in here.
        if (this.Mode == PopupEditorMode.LinkButton)
        {
            this.UpdatePreviewText();
        }
    }

    /// <summary>
    /// Runs PopupClosedCommand with a null parameter, skipping it when the command is unset or
    /// CanExecute returns false.
    /// </summary>
    private void PopupClosed(object? sender, EventArgs e)
    {
        if (PopupClosedCommand == null)
        {
            return;
        }
        if (PopupClosedCommand.CanExecute(null))
        {
            PopupClosedCommand.Execute(null);
        }
    }

    private void PopupOpened(object? sender, EventArgs e)
    {
        // Rejects the opening when the content presenter has nothing to show or the control is
        // inactive or disabled; the popup is shut and the toggle unchecked so the button state
        // matches. The check applies only when the content part exists.
        if (this.popupContent != null && (this.popupContent.Content == null || !this.IsActive || !this.IsEnabled))
        {
            this.popup!.IsOpen = false;
            this.button!.IsChecked = false;
            return;
        }

        // Puts keyboard focus on the first focusable element inside the popup content, so typing
        // goes straight into the editor.
        this.popupContent?.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

        if (PopupOpenedCommand == null)
        {
            return;
        }
        // As with the closed command, the parameter is null and CanExecute gates the call.
        if (PopupOpenedCommand.CanExecute(null))
        {
            PopupOpenedCommand.Execute(null);
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        // Enter closes the popup, which raises Closed and so runs PopupClosedCommand.
        if (e.Key == Key.Enter && this.popup is { IsOpen: true })
        {
            this.popup.IsOpen = false;
        }
    }

    private void UpdatePreviewText()
    {
        // Does nothing before OnApplyTemplate has found the toggle button.
        if (this.button is not null)
        {
            // Null or empty PreviewText falls back to EmptyText, which defaults to "Empty"; for
            // example, PreviewText "" shows "Empty" on the button. The tooltip takes PreviewText
            // as is, so the full text stays available when the label is cut off.
            this.button.Content = string.IsNullOrEmpty(PreviewText) ? EmptyText : PreviewText;
            this.ToolTip = PreviewText;
        }
    }

    protected override void OnToolTipOpening(ToolTipEventArgs e)
    {
        // With trimming off, the tooltip is always allowed; with trimming on, marking the event
        // handled cancels the tooltip unless the text is actually cut.
        if (PreviewTextTrimming != TextTrimming.None)
        {
            e.Handled = !this.IsTextTrimmed();
        }
    }

    private bool IsTextTrimmed()
    {
        // Measuring against unlimited space yields the width the content wants; if that exceeds
        // the width it was laid out at, the text is trimmed. For instance, a desired width of 180
        // against an actual width of 120 returns true, and the tooltip shows.
        this.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

        return this.ActualWidth < this.DesiredSize.Width;
    }

    public static readonly DependencyProperty PlacementProperty =
        DependencyProperty.Register(
            nameof(Placement),
            typeof(PlacementMode),
            typeof(PopupEditor),
            new PropertyMetadata(PlacementMode.Bottom));

    public static readonly DependencyProperty PreviewTextForegroundProperty =
        DependencyProperty.Register(
            nameof(PreviewTextForeground),
            typeof(Brush),
            typeof(PopupEditor),
            new PropertyMetadata(DefaultPreviewForegroundBrush));

    public static readonly DependencyProperty PreviewTextProperty =
        DependencyProperty.Register(
            nameof(PreviewText),
            typeof(string),
            typeof(PopupEditor),
            new PropertyMetadata(null, PreviewTextChangedCallback));

    public static readonly DependencyProperty PopupOpenedCommandProperty =
        DependencyProperty.Register(
            nameof(PopupOpenedCommand),
            typeof(ICommand),
            typeof(PopupEditor),
            new PropertyMetadata(null));

    public static readonly DependencyProperty PopupClosedCommandProperty =
        DependencyProperty.Register(
            nameof(PopupClosedCommand),
            typeof(ICommand),
            typeof(PopupEditor),
            new PropertyMetadata(null));

    public static readonly DependencyProperty EmptyTextProperty =
        DependencyProperty.Register(
            nameof(EmptyText),
            typeof(string),
            typeof(PopupEditor),
            new PropertyMetadata("Empty", PreviewTextChangedCallback));

    public static readonly DependencyProperty ShowTextDecorationProperty =
        DependencyProperty.Register(
            nameof(ShowTextDecoration),
            typeof(bool),
            typeof(PopupEditor),
            new PropertyMetadata(true));

    public static readonly DependencyProperty PreviewTextWrappingProperty =
        DependencyProperty.Register(
            nameof(PreviewTextWrapping),
            typeof(TextWrapping),
            typeof(PopupEditor),
            new PropertyMetadata(TextWrapping.Wrap));

    /// <summary>
    /// Defaults to None, which leaves OnToolTipOpening showing the tooltip unconditionally.
    /// </summary>
    public static readonly DependencyProperty PreviewTextTrimmingProperty =
        DependencyProperty.Register(
            nameof(PreviewTextTrimming),
            typeof(TextTrimming),
            typeof(PopupEditor),
            new PropertyMetadata(TextTrimming.None));

    /// <summary>
    /// Defaults to true; when false, PopupOpened closes the popup as soon as it opens.
    /// </summary>
    public static readonly DependencyProperty IsActiveProperty =
        DependencyProperty.Register(
            nameof(IsActive),
            typeof(bool),
            typeof(PopupEditor),
            new PropertyMetadata(true));

    public static readonly DependencyProperty IsCheckedProperty =
        DependencyProperty.Register(
            nameof(IsChecked),
            typeof(bool?),
            typeof(PopupEditor),
            new PropertyMetadata(false));

    /// <summary>
    /// Defaults to LinkButton, so preview text updates are active unless the mode is changed.
    /// </summary>
    public static readonly DependencyProperty ModeProperty =
        DependencyProperty.Register(
            nameof(Mode),
            typeof(PopupEditorMode),
            typeof(PopupEditor),
            new PropertyMetadata(PopupEditorMode.LinkButton));

    public static readonly DependencyProperty ButtonContentProperty =
        DependencyProperty.Register(
            nameof(ButtonContent),
            typeof(object),
            typeof(PopupEditor),
            new PropertyMetadata(null));

    public static readonly DependencyProperty ButtonStyleProperty =
        DependencyProperty.Register(
            nameof(ButtonStyle),
            typeof(Style),
            typeof(PopupEditor),
            new PropertyMetadata(null));

    /// <summary>
    /// Points the default style key at this type, so the theme style for PopupEditor, not the one
    /// for UserControl, is applied and supplies the template parts.
    /// </summary>
    static PopupEditor()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupEditor), new FrameworkPropertyMetadata(typeof(PopupEditor)));
    }
}
