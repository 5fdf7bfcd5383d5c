using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Bars.Native;
using Melnotro.Controls.Wpf;

namespace Melnotro.Controls.Wpf
{
    public static class WinFormsExtenstions
    {
        /// <summary>
        /// Replaces the DevExpress bar event listener decorator with the extended one for all bar
        /// name scopes.
        /// </summary>
        public static void DetachDevExpressMessageFilter()
        {
            // devexpress message filter that closes popups on mouse clicks breaks "click on empty space to finish editing" on winforms windows
            BarNameScope.RegisterDecorator<EventListenerDecorator, IEventListenerDecoratorService>(
                () => new EventListenerDecoratorEx(),
                (decorator) => new EventListenerDecoratorService(decorator),
                () => new EventListenerDecoratorService(null));
        }
    }
}
