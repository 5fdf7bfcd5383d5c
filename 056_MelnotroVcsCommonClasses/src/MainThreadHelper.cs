/*
 * Runs a delegate on the WPF application's dispatcher thread and returns its result: directly when
 * already on that thread, otherwise through a blocking Dispatcher.Invoke; the void overload wraps
 * the action to return null.
 */
using System;
using System.Windows;

namespace Melnotro.Vcs.Common.Classes
{
    public static class MainThreadHelper
    {
        public static T Invoke<T>(Func<T> action)
        {
            if (Application.Current.Dispatcher.CheckAccess())
            {
                return action.Invoke();
            }
            else
            {
                return Application.Current.Dispatcher.Invoke(action);
            }
        }

        public static void Invoke(Action action)
            => Invoke<object>(() => { action.Invoke(); return null; });
    }
}
