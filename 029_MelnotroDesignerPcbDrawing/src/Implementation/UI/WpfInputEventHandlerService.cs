using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Since it is impossible to capture Shortcuts in WebBrowser and system interop wpf controls(ElementHost).
/// We propose to filter InputEvent before the event being passed to Privew tunnel. If it is a key event. 
/// It will pass the KeyEventArgs to the client(Melnotro Designer) and check if it is valid shortcut which could be processed by client.
/// If yes, it will call the shortcut and set the event to handled state in order to stop propagation.
/// The service propose to support handlers for the input event. If a shortcut could be processed and the client provide a corresponding method.
/// (i.e. Table supports to use Ctrl+C/Ctrl+V while RichTextBox could be used as Cell Editor for TableItem).
/// One needs to implement IWpfInputEventHandler and register with the service.
/// </summary>
namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    /// <summary>
    /// One shared instance; handlers and the input hook are static, so every consumer sees the same
    /// chain.
    /// </summary>
    [Export(typeof(IWpfInputEventHandlerService)), PartCreationPolicy(CreationPolicy.Shared)]
    internal sealed class WpfInputEventHandlerService : IWpfInputEventHandlerService
    {
        /// <summary>
        /// Fallback at the bottom of the chain: forwards any key event still unhandled to the
        /// client and claims it.
        /// </summary>
        private class NotHandledKeyboardInputHandler : IWpfInputEventHandler
        {
            bool IWpfInputEventHandler.HandledInput(IInputElement element, InputEventArgs e)
            {
                var keyEventArgs = e as KeyEventArgs;
                if (keyEventArgs != null && e.Handled == false)
                {
                    // The client takes a Win32 virtual-key code, so the WPF Key is converted to it
                    // first.
                    var delphiKeyCode = Convert.ToUInt16(KeyInterop.VirtualKeyFromKey(keyEventArgs.Key));
                    DXP.Utils.ProcessKeyByClient(delphiKeyCode);
                    e.Handled = true;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Searched from the end, so later registrations get the first chance and the fallback
        /// added first runs last.
        /// </summary>
        static readonly List<IWpfInputEventHandler> handlers = new List<IWpfInputEventHandler>();

        static private Key previousKeyEventKey;    // Remember previous key down event to ensure no repeat event will be duplicated
        static private int previousKeyEventTimestamp;
        static private ModifierKeys previousKeyEventModifiers;

        /// <summary>
        /// The same key event can reach PreProcessInput more than once; timestamp, key and
        /// modifiers together identify it.
        /// </summary>
        static bool IsNewEvent(KeyEventArgs keyEventArgs)
        {
            return previousKeyEventTimestamp != keyEventArgs.Timestamp || previousKeyEventKey != keyEventArgs.Key 
                || !previousKeyEventModifiers.Equals(keyEventArgs.KeyboardDevice.Modifiers);
        }

        static void ResetPreviousKeyEvent(KeyEventArgs keyEventArgs)
        {
            previousKeyEventTimestamp = keyEventArgs.Timestamp;
            previousKeyEventKey = keyEventArgs.Key;
            previousKeyEventModifiers = keyEventArgs.KeyboardDevice.Modifiers;
        }

        /// <summary>
        /// The hook is attached once per process, when the type is first used, and is never
        /// detached.
        /// </summary>
        static WpfInputEventHandlerService()
        {
            handlers.Add(new NotHandledKeyboardInputHandler());
            InputManager.Current.PreProcessInput += PreProcessWpfInput;
        }

        static void PreProcessWpfInput(object sender, PreProcessInputEventArgs e)
        {
            var args = e.StagingItem.Input as KeyEventArgs;
            // True for key-up and for non-key input, so only fresh key-down events get past the
            // guard below.
            var keyDown = (args == null) || (!args.IsDown);
            if (args == null || args.IsRepeat || keyDown)
            {
                return;
            }

            if (IsNewEvent(args))
            {
                ResetPreviousKeyEvent(args);

                var element = Keyboard.FocusedElement; 
                bool handled = false;
                // Stops at the first handler that returns true; a handler that returns true
                // without marking the event handled still ends the search.
                for (var i = handlers.Count - 1; !handled && i >= 0; i--)
                    handled = handlers[i].HandledInput(element, args);

                // Cancelling stops WPF from routing the key further, so the embedded control never
                // sees a forwarded shortcut.
                if (handled && args.Handled)
                    e.Cancel();
            }
        }

        void IWpfInputEventHandlerService.RegisterInputHandler(IWpfInputEventHandler handler)
        {
            // Duplicates are ignored, so registering the same handler twice does not change its
            // position.
            if (!handlers.Contains(handler))
                handlers.Add(handler);  // add at the end of chain only
        }
    }
}
