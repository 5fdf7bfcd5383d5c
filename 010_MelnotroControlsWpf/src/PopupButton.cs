/*
 * A split button control. A templated main button raises Click and then either runs the bound
 * command or, when there is no command, opens a context menu; a toggle part or Alt+Down opens the
 * same menu. OnApplyTemplate finds the parts by name and wires their events, unhooking the
 * previous parts first so that re-templating never subscribes twice. The Command change callback
 * sets HasDefaultAction and moves the CanExecuteChanged subscription to the new command, keeping
 * the read-only CanExecuteMainCommand in step. Opening the menu places it relative to the control
 * and shifts it sideways for left or right placement, and closing it unchecks the toggle and
 * clears IsOpened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Melnotro.Controls.Wpf.Helpers;
namespace Melnotro.Controls.Wpf
{
public class PopupButton : UserControl, ICommandSource
{
/// <summary>
/// OnApplyTemplate looks up the template parts by these names. A missing part leaves the matching
/// property null and its feature inactive, and a part with the right name but the wrong type makes
/// the cast there throw.
/// </summary>
private const string MainButtonPartName = "PART_MainButton";
private const string ToggleButtonPartName = "PART_ToggleButton";
private const string ContextMenuElementPartName = "PART_ContextMenu_element";

public static readonly DependencyProperty CornerRadiusProperty;
public static readonly DependencyProperty PopupPlacementProperty;
public static readonly DependencyProperty DisabledBackgroundProperty;
public static readonly DependencyProperty DisabledBorderProperty;
public static readonly DependencyProperty DisabledForegroundProperty;
public static readonly DependencyProperty FocusedBackgroundProperty;
public static readonly DependencyProperty FocusedBorderProperty;
public static readonly DependencyProperty MouseOverBackgroundProperty;
public static readonly DependencyProperty MouseOverBorderProperty;
public static readonly DependencyProperty PressedBackgroundProperty;
public static readonly DependencyProperty PressedBorderProperty;
public static readonly DependencyProperty DropDownWidthAsButtonProperty;
public static readonly DependencyProperty IconGeometryProperty;
public static readonly DependencyProperty IsPopupEnabledProperty;
public static readonly DependencyProperty IsOpenedProperty;
public static readonly DependencyProperty HasDefaultActionProperty;

/// <summary>
/// These hold the template parts found in OnApplyTemplate and stay null until a template has been
/// applied.
/// </summary>
protected System.Windows.Controls.Primitives.ToggleButton ToggleControl { get; private set; }
protected FrameworkElement MenuControl { get; private set; }
protected Button MainButtonControl { get; private set; }
public static readonly DependencyProperty CommandParameterProperty;
public static readonly DependencyProperty CommandProperty;
public static readonly DependencyProperty CommandTargetProperty;
public static readonly DependencyProperty ButtonStyleProperty;

// Fields
public static readonly DependencyProperty IconGeometryVisibilityProperty;

/// <summary>
/// Every dependency property, the read-only key and the Click routed event are registered here,
/// once per type, before any instance exists.
/// </summary>
static PopupButton()
{
// Constructors
CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(PopupButton), new PropertyMetadata(new CornerRadius(3d)));
PopupPlacementProperty = DependencyProperty.Register("PopupPlacement", typeof(PopupPlacement), typeof(PopupButton), new PropertyMetadata(PopupPlacement.Center));
DisabledBackgroundProperty = DependencyProperty.Register("DisabledBackground", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.Gray));
DisabledBorderProperty = DependencyProperty.Register("DisabledBorder", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.DimGray));
DisabledForegroundProperty = DependencyProperty.Register("DisabledForeground", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.Gray));
FocusedBackgroundProperty = DependencyProperty.Register("FocusedBackground", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.DodgerBlue));
FocusedBorderProperty = DependencyProperty.Register("FocusedBorder", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.CornflowerBlue));
MouseOverBackgroundProperty = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.DodgerBlue));
MouseOverBorderProperty = DependencyProperty.Register("MouseOverBorder", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.CornflowerBlue));
PressedBackgroundProperty = DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.DarkBlue));
PressedBorderProperty = DependencyProperty.Register("PressedBorder", typeof(Brush), typeof(PopupButton), new PropertyMetadata(Brushes.Black));
DropDownWidthAsButtonProperty = DependencyProperty.Register("DropDownWidthAsButton", typeof(bool), typeof(PopupButton), new PropertyMetadata(false));
// This default geometry is resolved a single time, when the type is initialized, and the same
// instance is shared as the default by every PopupButton.
IconGeometryProperty = DependencyProperty.Register("IconGeometry", typeof(Geometry), typeof(PopupButton), new PropertyMetadata(ResourceHelper.GetResourceByKey<Geometry>("ComboBoxIcon")));
IsPopupEnabledProperty = DependencyProperty.Register("IsPopupEnabled", typeof(bool), typeof(PopupButton), new PropertyMetadata(true));
// The change callback pushes each new value into the context menu's IsOpen.
IsOpenedProperty = DependencyProperty.Register("IsOpened", typeof(bool), typeof(PopupButton), new PropertyMetadata(false, IsOpenedPropertyChanged));
HasDefaultActionProperty = DependencyProperty.Register("HasDefaultAction", typeof(bool), typeof(PopupButton), new PropertyMetadata(false));
CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(PopupButton), new FrameworkPropertyMetadata(null));
// Only a change callback is given, so the default is null. The callback keeps HasDefaultAction and
// the CanExecuteChanged subscription in step with the command.
CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(PopupButton), new FrameworkPropertyMetadata(CommandProperty_Changed));
CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(PopupButton), new FrameworkPropertyMetadata(null));
ButtonStyleProperty = DependencyProperty.Register("ButtonStyle", typeof(ButtonStyle), typeof(PopupButton), new FrameworkPropertyMetadata(Wpf.ButtonStyle.Button));
IconGeometryVisibilityProperty = DependencyProperty.Register("IconGeometryVisibility", typeof(Visibility), typeof(PopupButton), new PropertyMetadata(Visibility.Visible));
// CanExecuteMainCommand is registered read-only, so only this class can write it, through the
// private setter that uses the key.
CanExecuteMainCommandPropertyKey = DependencyProperty.RegisterReadOnly("CanExecuteMainCommand", typeof(bool), typeof(PopupButton), new PropertyMetadata(true));
CanExecuteMainCommandProperty = CanExecuteMainCommandPropertyKey.DependencyProperty;
ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PopupButton));
ItemContainerStyleProperty = DependencyProperty.Register("ItemContainerStyle", typeof(Style), typeof(PopupButton), new PropertyMetadata(null));
ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(PopupButton), new PropertyMetadata(null));
// A default value is shared by every instance, so this single list would be common to all buttons.
// The instance constructor therefore gives each button its own list.
PopupMenuItemsProperty = DependencyProperty.Register("PopupMenuItems", typeof(IList), typeof(PopupButton), new PropertyMetadata(new List<object>()));
ItemContainerTemplateSelectorProperty = DependencyProperty.Register("ItemContainerTemplateSelector", typeof(ItemContainerTemplateSelector), typeof(PopupButton), new FrameworkPropertyMetadata(null));
// Without metadata, the default is default(bool), which is false.
UsesItemContainerTemplateProperty = DependencyProperty.Register("UsesItemContainerTemplate", typeof(bool), typeof(PopupButton));
DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(typeof(PopupButton)));
}

public Visibility IconGeometryVisibility
{
get
{
return (Visibility) GetValue(IconGeometryVisibilityProperty);
}
set
{
SetValue(IconGeometryVisibilityProperty, value);
}
}

/// <summary>
/// Before a template is applied, MenuControl is null and the new value is not forwarded.
/// OnApplyTemplate does not replay it later, so an IsOpened set that early does not open the menu.
/// </summary>
private static void IsOpenedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
{
var contextMenu = ((PopupButton) d).MenuControl?.ContextMenu;
if (contextMenu != null)
{
contextMenu.IsOpen = (bool) e.NewValue;
}
}

public bool IsOpened
{
get
{
return (bool) GetValue(IsOpenedProperty);
}
set
{
SetValue(IsOpenedProperty, value);
}
}

public bool IsPopupEnabled
{
get
{
return (bool) GetValue(IsPopupEnabledProperty);
}
set
{
SetValue(IsPopupEnabledProperty, value);
}
}

public Geometry IconGeometry
{
get
{
return (Geometry) GetValue(IconGeometryProperty);
}
set
{
SetValue(IconGeometryProperty, value);
}
}

public bool DropDownWidthAsButton
{
get
{
return (bool) GetValue(DropDownWidthAsButtonProperty);
}
set
{
SetValue(DropDownWidthAsButtonProperty, value);
}
}

public Brush FocusedBackground
{
get
{
return (Brush) GetValue(FocusedBackgroundProperty);
}
set
{
SetValue(FocusedBackgroundProperty, value);
}
}

public Brush FocusedBorder
{
get
{
return (Brush) GetValue(FocusedBorderProperty);
}
set
{
SetValue(FocusedBorderProperty, value);
}
}

public Brush PressedBorder
{
get
{
return (Brush) GetValue(PressedBorderProperty);
}
set
{
SetValue(PressedBorderProperty, value);
}
}

public Brush PressedBackground
{
get
{
return (Brush) GetValue(PressedBackgroundProperty);
}
set
{
SetValue(PressedBackgroundProperty, value);
}
}

public Brush MouseOverBorder
{
get
{
return (Brush) GetValue(MouseOverBorderProperty);
}
set
{
SetValue(MouseOverBorderProperty, value);
}
}

public Brush MouseOverBackground
{
get
{
return (Brush) GetValue(MouseOverBackgroundProperty);
}
set
{
SetValue(MouseOverBackgroundProperty, value);
}
}

public Brush DisabledBackground
{
get
{
return (Brush) GetValue(DisabledBackgroundProperty);
}
set
{
SetValue(DisabledBackgroundProperty, value);
}
}

public Brush DisabledBorder
{
get
{
return (Brush) GetValue(DisabledBorderProperty);
}
set
{
SetValue(DisabledBorderProperty, value);
}
}

public Brush DisabledForeground
{
get
{
return (Brush) GetValue(DisabledForegroundProperty);
}
set
{
SetValue(DisabledForegroundProperty, value);
}
}

public CornerRadius CornerRadius
{
get
{
return (CornerRadius) GetValue(CornerRadiusProperty);
}
set
{
SetValue(CornerRadiusProperty, value);
}
}

public PopupPlacement PopupPlacement
{
get
{
return (PopupPlacement) GetValue(PopupPlacementProperty);
}
set
{
SetValue(PopupPlacementProperty, value);
}
}

/// <summary>
/// The callback runs after the value has changed, so Command already returns the new command here.
/// HasDefaultAction becomes true exactly when a command is set, which overwrites any value assigned
/// directly.
/// </summary>
private static void CommandProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
{
PopupButton popupButton = (PopupButton) d;
popupButton.HasDefaultAction = popupButton.Command != null;
popupButton.OnButtonChanged(e.OldValue as ICommand, e.NewValue as ICommand);
}

public static readonly DependencyPropertyKey CanExecuteMainCommandPropertyKey;
public static readonly DependencyProperty CanExecuteMainCommandProperty;
/// <summary>
/// True when no command is set or the command reports it can execute. UpdateCanExecute recomputes
/// it whenever the command or its CanExecuteChanged changes.
/// </summary>
public bool CanExecuteMainCommand
{
get
{
return (bool) GetValue(CanExecuteMainCommandProperty);
}
private set
{
SetValue(CanExecuteMainCommandPropertyKey, value);
}
}

/// <summary>
/// The setter is public, but each change of Command overwrites this value.
/// </summary>
public bool HasDefaultAction
{
get
{
return (bool) GetValue(HasDefaultActionProperty);
}
set
{
SetValue(HasDefaultActionProperty, value);
}
}

public static readonly RoutedEvent ClickEvent;
/// <summary>
/// This CLR event wraps the routed ClickEvent that OnClick raises.
/// </summary>
public event RoutedEventHandler Click
{
add => AddHandler(ClickEvent, value);
remove => RemoveHandler(ClickEvent, value);
}


// Properties
public object CommandParameter
{
get => GetValue(CommandParameterProperty);
set => SetValue(CommandParameterProperty, value);
}

public ICommand Command
{
get => (ICommand) GetValue(CommandProperty);
set => SetValue(CommandProperty, value);
}

public IInputElement CommandTarget
{
get => (IInputElement) GetValue(CommandTargetProperty);
set => SetValue(CommandTargetProperty, value);
}

public ButtonStyle ButtonStyle
{
get => (ButtonStyle) GetValue(ButtonStyleProperty);
set => SetValue(ButtonStyleProperty, value);
}

/// <summary>
/// Click is raised first, whether or not a command is set. With a command, it runs only when
/// CanExecuteCommandSource allows it, and the menu does not open. With no command, the menu opens
/// instead. A RoutedCommand is executed against CommandTarget, falling back to this control.
/// </summary>
protected virtual void OnClick()
{
var e = new RoutedEventArgs(ClickEvent, this);
RaiseEvent(e);

if (Command != null)
{
if (CanExecuteCommandSource(this))
{
if (Command is RoutedCommand routedCommand)
{
routedCommand.Execute(CommandParameter, CommandTarget ?? this);
}
else
{
Command.Execute(CommandParameter);
}
}
}
else
{
this.OpenMenu();
}
}

public static readonly DependencyProperty ItemContainerStyleProperty;
public static readonly DependencyProperty ItemTemplateProperty;
public static readonly DependencyProperty PopupMenuItemsProperty;
public Style ItemContainerStyle
{
get
{
return (Style) GetValue(ItemContainerStyleProperty);
}
set
{
SetValue(ItemContainerStyleProperty, value);
}
}

public DataTemplate ItemTemplate
{
get
{
return (DataTemplate) GetValue(ItemTemplateProperty);
}
set
{
SetValue(ItemTemplateProperty, value);
}
}

public IList PopupMenuItems
{
get
{
return (IList) GetValue(PopupMenuItemsProperty);
}
set
{
SetValue(PopupMenuItemsProperty, value);
}
}

/// <summary>
/// SetCurrentValue gives each instance a fresh list without taking the place of a value set later
/// from XAML or a binding.
/// </summary>
public PopupButton()
{
SetCurrentValue(PopupMenuItemsProperty, new List<object>());
}

public static readonly DependencyProperty ItemContainerTemplateSelectorProperty;
public static readonly DependencyProperty UsesItemContainerTemplateProperty;
public ItemContainerTemplateSelector ItemContainerTemplateSelector
{
get
{
return (ItemContainerTemplateSelector) GetValue(ItemContainerTemplateSelectorProperty);
}
set
{
SetValue(ItemContainerTemplateSelectorProperty, value);
}
}

public bool UsesItemContainerTemplate
{
get
{
return (bool) GetValue(UsesItemContainerTemplateProperty);
}
set
{
SetValue(UsesItemContainerTemplateProperty, value);
}
}

/// <summary>
/// Handlers are removed from the parts of the previous template before the new parts are looked up,
/// so the old elements no longer call into this control.
/// </summary>
public override void OnApplyTemplate()
{
base.OnApplyTemplate();

if (MainButtonControl != null)
{
MainButtonControl.Click -= MainButtonControl_Click;
MainButtonControl.KeyDown -= MainButtonControl_KeyDown;
}
MainButtonControl = (Button) GetTemplateChild(MainButtonPartName);
if (MainButtonControl != null)
{
MainButtonControl.Click += MainButtonControl_Click;
MainButtonControl.KeyDown += MainButtonControl_KeyDown;
}

if (ToggleControl != null)
{
ToggleControl.Checked -= ToggleControl_Checked;
}
ToggleControl = (System.Windows.Controls.Primitives.ToggleButton) GetTemplateChild(ToggleButtonPartName);
if (ToggleControl != null)
{
ToggleControl.Checked += ToggleControl_Checked;
}

// The menu is the ContextMenu property of the named element, not the element itself, so the Closed
// handler follows that property's value at template time.
var contextMenu = MenuControl?.ContextMenu;
if (contextMenu != null)
{
contextMenu.Closed -= ContextMenu_Closed;
}
MenuControl = (FrameworkElement) GetTemplateChild(ContextMenuElementPartName);
contextMenu = MenuControl?.ContextMenu;
if (contextMenu != null)
{
contextMenu.Closed += ContextMenu_Closed;
}
}

private void MainButtonControl_KeyDown(object sender, KeyEventArgs e)
{
KeyDownHandler(e);
}

/// <summary>
/// While Alt is held, WPF reports Key.System and puts the real key in SystemKey. Swapping it in
/// lets Alt+Down be recognised. Marking the event handled stops the key from also reaching other
/// handlers.
/// </summary>
private void KeyDownHandler(KeyEventArgs e)
{
var key = e.Key;
if (key == Key.System)
{
key = e.SystemKey;
}

if (key == Key.Down && e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Alt))
{
OpenMenu();
e.Handled = true;
}
}

/// <summary>
/// The toggle is unchecked again in ContextMenu_Closed, so every check opens the menu.
/// </summary>
private void ToggleControl_Checked(object sender, RoutedEventArgs e)
{
OpenMenu();
}

/// <summary>
/// Nothing happens unless a context menu exists and has items. StaysOpen false lets a click
/// elsewhere close the menu, which fires Closed. The menu is opened before its ActualWidth is read
/// so that the width comes from the laid-out menu.
/// </summary>
protected virtual void OpenMenu()
{
if (MenuControl?.ContextMenu is ContextMenu menu && menu.HasItems)
{
menu.PlacementTarget = this;
menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
menu.StaysOpen = false;
menu.IsOpen = true;

var buttonActualWidth = ActualWidth;
var totalMargins = Margin.Left + Margin.Right;
// The button width includes its horizontal margins. For example, ActualWidth 100 and margins 5 + 5
// give 110.
var actualButtonWidth = buttonActualWidth + totalMargins;
var dropDownWindth = Math.Max(menu.ActualWidth, actualButtonWidth);
// With a button width of 110 and a menu width of 150, the maximum is 150 and the minimum is 110,
// so the offset magnitude is 40 whichever of the two is wider.
var fontLikeString = Math.Min(menu.ActualWidth, actualButtonWidth);
// Left sets HorizontalOffset to +40 in that example and Right sets it to -40. Any other placement
// leaves HorizontalOffset at whatever value it already had.
switch (PopupPlacement)
{
case PopupPlacement.Left:
menu.HorizontalOffset = dropDownWindth - fontLikeString;
break;

case PopupPlacement.Right:
menu.HorizontalOffset = (dropDownWindth - fontLikeString) * (-1);
break;
}
}
}

private void ContextMenu_Closed(object sender, RoutedEventArgs e)
{
// Resetting the toggle lets the next Checked event fire and reopen the menu. Without a toggle
// part, there is nothing to reset.
if (ToggleControl != null)
{
ToggleControl.IsChecked = false;
}
// Clearing IsOpened keeps the property in step when the user dismisses the menu. Its callback then
// sets IsOpen false on a menu that is already closed.
IsOpened = false;
}

/// <summary>
/// Clicks on the main button go through the overridable OnClick, so derived classes see the same
/// Click and command logic.
/// </summary>
private void MainButtonControl_Click(object sender, RoutedEventArgs e)
{
OnClick();
}

/// <summary>
/// When the new command is null, the unhook step has already recomputed CanExecuteMainCommand,
/// which becomes true because no command is set.
/// </summary>
private void OnButtonChanged(ICommand oldCommand, ICommand newCommand)
{
if (oldCommand != null)
{
UnhookCommand(oldCommand);
}

if (newCommand == null)
{
return;
}

HookCommand(newCommand);
}

private void UnhookCommand(ICommand command)
{
// The weak event manager lets the command raise CanExecuteChanged without holding this control
// alive. Each hook and unhook also refreshes CanExecuteMainCommand at once.
CanExecuteChangedEventManager.RemoveHandler(command, OnCanExecuteChanged);
UpdateCanExecute();
}

private void HookCommand(ICommand command)
{
CanExecuteChangedEventManager.AddHandler(command, OnCanExecuteChanged);
UpdateCanExecute();
}

private void OnCanExecuteChanged(object sender, EventArgs e)
{
UpdateCanExecute();
}

/// <summary>
/// The read-only property is written only when the result differs, which avoids raising a property
/// change when nothing changed.
/// </summary>
private void UpdateCanExecute()
{
var canExecute = Command == null || CanExecuteCommandSource(this);
if (canExecute != CanExecuteMainCommand)
{
CanExecuteMainCommand = canExecute;
}
}

/// <summary>
/// A null command yields false here. UpdateCanExecute treats the no-command case as executable
/// before calling this, while OnClick checks for null first. For a RoutedCommand with no
/// CommandTarget, the source itself is used as the target. PopupButton is an IInputElement, so that
/// fallback is never null for this control.
/// </summary>
private bool CanExecuteCommandSource(ICommandSource commandSource)
{
var command = commandSource.Command;
if (command == null)
{
return false;
}

var parameter = commandSource.CommandParameter;
var target = commandSource.CommandTarget;

if (command is not RoutedCommand routedCommand)
{
return command.CanExecute(parameter);
}

if (target == null)
{
target = commandSource as IInputElement;
}

return routedCommand.CanExecute(parameter, target);
}
}
}
