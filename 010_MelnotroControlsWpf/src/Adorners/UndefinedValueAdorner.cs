/*
 * Gives the watermark adorner a type of its own: the constructor passes the adorned element, the
 * watermark and the ignorMargin flag straight to the base class and adds nothing else.
 */
namespace Melnotro.Controls.Wpf.Adorners
{
    using System.Windows;
    using Melnotro.Designer.Mechatronic.Plugin.Common.UI.Controls;

    class UndefinedValueAdorner : WatermarkAdorner
    {
        public UndefinedValueAdorner(UIElement adornedElement, object watermark, bool ignorMargin)
            : base(adornedElement, watermark, ignorMargin)
        {

        }

    }
}
