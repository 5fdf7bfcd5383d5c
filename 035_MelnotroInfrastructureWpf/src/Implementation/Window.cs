using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Services;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    /// <summary>
    /// Base of the windows the window factory creates: owned by the parent window (centred on it,
    /// or on the screen without one) and given its own child container of the parent container,
    /// which is disposed when the window closes.
    /// </summary>
    public class Window : System.Windows.Window
    {
        public Window(IWindowReference parentWindow = null, IDIContainer parentContainer = null)
        {
            if (parentWindow != null)
                parentWindow.SetAsOwnerFor(this);
            else
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

            WindowContainer = parentContainer?.CreateChildContainer();
            Closed += (s, e) => WindowContainer?.Dispose();
        }

        public IDIContainer WindowContainer { get; }
    }
}
