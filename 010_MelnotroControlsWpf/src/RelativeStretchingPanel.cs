using System;
using System.Windows;
using System.Windows.Controls;
namespace Melnotro.Controls.Wpf
{
/// <summary>
/// StackPanel, where every child takes relative percents of its parent width or height, based on the childrens own desired size.
/// This panel can have as many children as you want, they will have the width (or height) in percents, based on their DesiredWidth
/// property and neighbours width (or height).
/// 
/// Each children should have horizontal/vertical alignment set to "Stretch" otherwise they may not fill all the space
/// </summary>
public class RelativeStretchingPanel : Panel
{
/// <summary>
/// Measure all children. Set panel size to the max width/height of its children
/// </summary>
/// <param name="availableSize">The available size that children can fill</param>
/// <returns>The desired size of the panel</returns>
protected override Size MeasureOverride(Size availableSize)
{
// Finite available sizes pass straight through, so the panel asks for all the space it is offered,
// not just its children's size.
var desiredSize = new Size(availableSize.Width, availableSize.Height);
// Count the sum of each child's desired size
if (InternalChildren.Count > 0)
{
foreach (UIElement child in InternalChildren)
{
child.Measure(availableSize);
// An infinite side would be an invalid measure result, so the first child's size replaces it
// before the max checks below.
if (Double.IsInfinity(desiredSize.Height))
{
desiredSize.Height = child.DesiredSize.Height;
}
if (Double.IsInfinity(desiredSize.Width))
{
desiredSize.Width = child.DesiredSize.Width;
}
if (child.DesiredSize.Height > desiredSize.Height)
{
desiredSize.Height = child.DesiredSize.Height;
}
if (child.DesiredSize.Width > desiredSize.Width)
{
desiredSize.Width = child.DesiredSize.Width;
}
}
}
else
{
// With no children, an infinite side falls back to the panel's previous DesiredSize, which starts
// at zero.
if (Double.IsInfinity(desiredSize.Height))
{
desiredSize.Height = DesiredSize.Height;
}
if (Double.IsInfinity(desiredSize.Width))
{
desiredSize.Width = DesiredSize.Width;
}
}
return desiredSize;
}
/// <summary>
/// Fill the available space. Each child takes relative percents of the parent, depending on the childrens own desired size.
/// </summary>
/// <param name="availableSize">The size that the panel has to fill</param>
/// <returns></returns>
protected override Size ArrangeOverride(Size availableSize)
{
// Count the sum of the children desired width (or height)
double sum = 0;
foreach (UIElement child in InternalChildren)
{
// Only widths are summed and divided; the panel always lays children out left to right, whatever
// the summary says about height.
sum += child.DesiredSize.Width;
}
// A zero sum, from no children or all zero-width children, arranges nothing and avoids dividing by
// zero.
if (sum > 0)
{
double width = 0;
// Set relative width (or height) to children that have bigger desired width (or height)
foreach (UIElement child in InternalChildren)
{
// Share equals desired width over total, times available width. With desired widths 50 and 150 and
// 400 available, the children get 100 and 300.
double childWidth = child.DesiredSize.Width / sum * availableSize.Width;
child.Arrange(
new Rect(new Point(width, 0),
new Point(width + childWidth, availableSize.Height)));
width += childWidth;
}
}
return availableSize;
}
}
}
