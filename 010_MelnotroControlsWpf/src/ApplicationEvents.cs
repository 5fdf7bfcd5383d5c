using System;
using System.Windows;
using System.Windows.Threading;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// Invoke blocks until the dispatcher has run all queued work above Background priority, so
    /// pending layout and rendering finish before the caller continues.
    /// </summary>
    public class ApplicationEvents
    {
        /// <summary>
        /// Приоритет <see cref="DispatcherPriority.Render"/> высокий, но недостаточный чтобы перерисовать контрол убравший с себя фокус.
        /// В dev2 для этого был метод <code>Application.DoEvents()</code>.
        /// </summary>
        public static void DoEvents() =>
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
    }
}
