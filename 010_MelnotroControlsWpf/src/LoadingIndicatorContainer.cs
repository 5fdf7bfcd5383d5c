/*
 * Provides a ContentControl that sets its own default style key so it takes a style keyed by
 * LoadingIndicatorContainer.
 */
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
  public class LoadingIndicatorContainer : ContentControl
  {
    public LoadingIndicatorContainer()
    {
      SetValue(DefaultStyleKeyProperty, typeof(LoadingIndicatorContainer));
    }
  }
}
