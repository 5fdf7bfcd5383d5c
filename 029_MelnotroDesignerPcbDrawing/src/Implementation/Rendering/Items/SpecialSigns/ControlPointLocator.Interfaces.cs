/*
 * Pairs a locator that maps a WPF point to a control point index, returned as a nullable int, with
 * a provider that hands out such a locator.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
    internal interface IControlPointLocator
    {
        int? TryFindControlPoint(System.Windows.Point point);
    }

    internal interface IControlPointLocatorProvider
    {
        IControlPointLocator GetControlPointLocator();
    }
}
