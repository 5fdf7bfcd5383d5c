/*
 * Registers class-wide WPF command bindings and gestures for a control type. It removes them again
 * by reflecting on CommandManager's non-public static tables. It also turns non-public static
 * methods of ScrollBar or ScrollViewer into delegates of a requested handler type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Collections.Specialized;
using System.Reflection;

namespace Melnotro.Controls.Wpf
{
    internal static class CommandHelper
    {
        public static void RegisterCommandHandler(Type type, RoutedCommand command,
                    ExecutedRoutedEventHandler executedHandler, CanExecuteRoutedEventHandler canExecuteHandler)
        {
            // The explicit cast picks the params overload with a null array, which the gesture
            // loop then skips, rather than an array holding one null gesture.
            RegisterCommandHandler(type, command, executedHandler, canExecuteHandler, (InputGesture[])null);
        }

        public static void RegisterCommandHandler(Type type, System.Windows.Input.RoutedCommand command,
            ExecutedRoutedEventHandler executedHandler, CanExecuteRoutedEventHandler canExecuteHandler, Key key)
        {
            RegisterCommandHandler(type, command, executedHandler, canExecuteHandler, new KeyGesture(key));
        }

        public static void RegisterCommandHandler(Type type, System.Windows.Input.RoutedCommand command,
            ExecutedRoutedEventHandler executedHandler, CanExecuteRoutedEventHandler canExecuteHandler,
            params InputGesture[] gestures)
        {
            // A class binding applies to every instance of the type, and each gesture becomes a
            // separate class input binding for the same command.
            CommandManager.RegisterClassCommandBinding(type,
                new CommandBinding(command, executedHandler, canExecuteHandler));

            if (gestures != null)
            {
                foreach (var item in gestures)
                {
                    CommandManager.RegisterClassInputBinding(type, new InputBinding(command, item));
                }
            }
        }

        public static void UnRegisterClassCommand(Type type)
        {
            // Each lookup yields null when the named static field is absent, and that removal is
            // then skipped. Only entries keyed by exactly this type are removed.
            var classCommandBindings = typeof(CommandManager).GetField("_classCommandBindings", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null) as HybridDictionary;
            var classInputBindings = typeof(CommandManager).GetField("_classInputBindings", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null) as HybridDictionary;
            if (classCommandBindings != null) classCommandBindings.Remove(type);
            if (classInputBindings != null) classInputBindings.Remove(type);
        }

        public static Delegate GetScrollBarExecutedHandler(Type typeEventHandler, string methodName)
        {
            return GetExecutedHandler(typeof(ScrollBar), typeEventHandler, methodName);
        }

        public static Delegate GetScrollViewerExecutedHandler(Type typeEventHandler, string methodName)
        {
            return GetExecutedHandler(typeof(ScrollViewer), typeEventHandler, methodName);
        }

        private static Delegate GetExecutedHandler(Type typeControl, Type typeEventHandler, string methodName)
        {
            // If no non-public static method of that name exists, mi is null and CreateDelegate
            // throws. A method whose signature does not match the delegate type also throws.
            var mi = typeControl.GetMethod(methodName, BindingFlags.Static | BindingFlags.NonPublic);
            return Delegate.CreateDelegate(typeEventHandler, mi);
        }
    }
}
