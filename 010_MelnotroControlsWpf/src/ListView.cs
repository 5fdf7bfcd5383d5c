using System.Windows;

namespace Melnotro.Controls.Wpf
{
  /// <summary>
  /// Subclasses the WPF ListView under the same name, adding a CornerRadius property with a default
  /// of 2. It registers its own default style key so the library's ListView style applies.
  /// </summary>
  public class ListView : System.Windows.Controls.ListView
  {
    public static readonly DependencyProperty CornerRadiusProperty =
      DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ListView),
                                  new PropertyMetadata(new CornerRadius(2.0d)));

    static ListView()
    {
      DefaultStyleKeyProperty.OverrideMetadata(typeof(ListView), new FrameworkPropertyMetadata(typeof(ListView)));
    }

    public CornerRadius CornerRadius
    {
      get { return (CornerRadius)GetValue(CornerRadiusProperty); }
      set { SetValue(CornerRadiusProperty, value); }
    }
  }
}
