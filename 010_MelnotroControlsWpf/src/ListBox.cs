/*
 * Subclasses the WPF ListBox under the same name, adding a CornerRadius property with a default of
 * 2 and its own default style key. Inside this namespace, ListBox refers to this class, not the
 * framework one.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
  public class ListBox : System.Windows.Controls.ListBox
  {
    public static readonly DependencyProperty CornerRadiusProperty =
      DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ListBox),
                                  new PropertyMetadata(new CornerRadius(2.0d)));

    static ListBox()
    {
      DefaultStyleKeyProperty.OverrideMetadata(typeof(ListBox), new FrameworkPropertyMetadata(typeof(ListBox)));
    }

    public CornerRadius CornerRadius
    {
      get { return (CornerRadius)GetValue(CornerRadiusProperty); }
      set { SetValue(CornerRadiusProperty, value); }
    }
  }
}
