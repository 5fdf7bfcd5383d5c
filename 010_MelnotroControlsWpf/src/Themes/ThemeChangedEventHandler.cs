/*
 * Delegate for theme-change notifications that takes only the event arguments and no sender.
 */
namespace Melnotro.Controls.Wpf.Themes;

public delegate void ThemeChangedEventHandler(ThemeChangedEventArgs args);
