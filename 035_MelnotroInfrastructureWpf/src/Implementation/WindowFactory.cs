using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Services;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    /// <summary>
    /// Creates windows through the container: the window class registered for TWindow (for example
    /// ProgressWindow for IProgressWindow) is built with the parent window and container passed to
    /// its constructor parameters of those names. The parent container, when given, is asked first,
    /// so a window's own registrations win over the ones this factory was made with.
    /// </summary>
    public class WindowFactory : IWindowFactory
    {
        public WindowFactory(IDIContainer container)
        {
            Container = container;
        }

        private IDIContainer Container { get; }

        public TWindow Create<TWindow>(IWindowReference parentWindow = null, IDIContainer parentContainer = null) where TWindow : IWindow
        {
            var container = parentContainer ?? Container;
            return container.Resolve<TWindow>(
                new CtorParameterOverride(nameof(parentWindow), parentWindow),
                new CtorParameterOverride(nameof(parentContainer), container));
        }
    }
}
