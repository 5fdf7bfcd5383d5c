using System.ComponentModel;

namespace Melnotro.Infrastructure.Wpf.Windows
{
  /// <summary>
  /// Arguments of a window's closing notification; setting Cancel keeps the window open.
  /// </summary>
  public class WindowClosingEventArgs : CancelEventArgs
  {
  }
}
