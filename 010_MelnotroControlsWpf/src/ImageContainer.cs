/*
 * A StackPanel that carries two brush dependency properties, Brush1 with a black default and
 * Brush2 with a white default, for a style, template or binding to read. The CLR properties only
 * wrap GetValue and SetValue, so values set from XAML, styles or bindings all go through the same
 * dependency-property store.
 */
using System.Windows;
using System.Windows.Controls;
namespace Melnotro.Controls.Wpf
{
public class ImageContainer : StackPanel
{
public static readonly DependencyProperty Brush1Property = DependencyProperty.Register("Brush1", typeof(System.Windows.Media.Brush), typeof(ImageContainer), new PropertyMetadata(System.Windows.Media.Brushes.Black));
public static readonly DependencyProperty Brush2Property = DependencyProperty.Register("Brush2", typeof(System.Windows.Media.Brush), typeof(ImageContainer), new PropertyMetadata(System.Windows.Media.Brushes.White, PropertyChangedCallback));
private static void PropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
{
}
public System.Windows.Media.Brush Brush1
{
get
{
return (System.Windows.Media.Brush) base.GetValue(Brush1Property);
}
set
{
base.SetValue(Brush1Property, value);
}
}
public System.Windows.Media.Brush Brush2
{
get
{
return (System.Windows.Media.Brush) base.GetValue(Brush2Property);
}
set
{
base.SetValue(Brush2Property, value);
}
}
}
}
