/*
 * A canvas that holds a callback for the main window's rectangle and passes left mouse presses on
 * to its children.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing
{
    public class ElementHostOverlayControl : Canvas
    {
        public delegate Rect GetMainWindowRectDelegate();
        public GetMainWindowRectDelegate GetMainWindowRect { get; private set; }

        public ElementHostOverlayControl(GetMainWindowRectDelegate getMainWindowRectDelegate)
        {
            GetMainWindowRect = getMainWindowRectDelegate;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // The same args object goes to each child in order, so Handled set by one child
            // carries over to the next.
            foreach (var element in this.Children)
            {
                ((UIElement)element).RaiseEvent(e);
            }
        }
    }
}
