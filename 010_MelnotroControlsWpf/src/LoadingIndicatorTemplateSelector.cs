/*
 * Chooses the large or small loading-indicator DataTemplate from a LoadingIndicatorMode item,
 * looking up the resource from the container upward. Other items, or a container that is not a
 * FrameworkElement, fall back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
  public class LoadingIndicatorTemplateSelector : DataTemplateSelector
  {
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      if(item is LoadingIndicatorMode) {
        FrameworkElement element = container as FrameworkElement;
        if(element != null) {
          // FindResource throws if the key is not found. Any mode other than Large selects the
          // small template.
          return (((LoadingIndicatorMode)item == LoadingIndicatorMode.Large) ?
            element.FindResource("LoadingIndicatorContentTemplate") : element.FindResource("LoadingIndicatorSmallContentTemplate")) as DataTemplate;
        }
      }
      return base.SelectTemplate(item, container);
    }
  }
}
