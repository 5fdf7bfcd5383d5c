/*
 * Subclasses the WPF Menu so it uses a default style keyed by this type.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf
{
  public class Menu : System.Windows.Controls.Menu
  {
    static Menu()
    {
      DefaultStyleKeyProperty.OverrideMetadata(typeof(Menu), new FrameworkPropertyMetadata(typeof(Menu)));
    }
  }
}
