/*
 * Signature for window-closing handlers, which take the sender and WindowClosingEventArgs.
 */
namespace Melnotro.Infrastructure.Wpf.Windows
{
  public delegate void WindowClosingEventHandler(object sender, WindowClosingEventArgs e);
}
