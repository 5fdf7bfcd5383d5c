/*
 * A UserControl with two boolean dependency properties, ShowInArea and ShowWidthLessThen, both
 * true by default, whose look comes from a default style keyed to this type.
 */
using System.Windows;
using System.Windows.Controls;
namespace Melnotro.Controls.Wpf
{
public class PcbPolygon : UserControl
{
public static readonly DependencyProperty ShowInAreaProperty;
public static readonly DependencyProperty ShowWidthLessThenProperty;
static PcbPolygon()
{
ShowInAreaProperty = DependencyProperty.Register("ShowInArea", typeof(bool), typeof(PcbPolygon), new PropertyMetadata(true));
ShowWidthLessThenProperty = DependencyProperty.Register("ShowWidthLessThen", typeof(bool), typeof(PcbPolygon), new PropertyMetadata(true));
// Overriding the default style key makes WPF look up a theme style keyed by PcbPolygon instead of
// using the plain UserControl style.
DefaultStyleKeyProperty.OverrideMetadata(typeof(PcbPolygon), new FrameworkPropertyMetadata(typeof (PcbPolygon)));
}
public bool ShowInArea
{
get
{
return (bool) GetValue(ShowInAreaProperty);
}
set
{
SetValue(ShowInAreaProperty, value);
}
}
public bool ShowWidthLessThen
{
get
{
return (bool) GetValue(ShowWidthLessThenProperty);
}
set
{
SetValue(ShowWidthLessThenProperty, value);
}
}
}
}
