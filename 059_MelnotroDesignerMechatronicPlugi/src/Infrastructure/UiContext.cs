using System;
using System.Windows;

namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
    /// <summary>
    /// Runs work on the UI thread of the add-in's views: changes raised on background threads are posted here.
    /// </summary>
    public static class UiContext
    {
        public static void Post(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.BeginInvoke(action);
        }
    }
}
