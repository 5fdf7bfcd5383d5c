/*
 * For key events aimed at a RichTextBox that are not yet handled, a key-down that is not a repeat
 * and matches the gesture for copy, cut, paste, undo, redo, save or print is passed as a
 * virtual-key code to DXP.Utils.ProcessKeyByClient. The event is then marked as handled.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    internal sealed class TableKeyboardInputHandler : IWpfInputEventHandler
    {
        bool IWpfInputEventHandler.HandledInput(IInputElement element, InputEventArgs e)
        {
            var args = e as KeyEventArgs;
            // Returns false for non-key events, for events that are already handled and for
            // elements that are not a RichTextBox.
            if (args == null || e.Handled || !(element is RichTextBox))
                return false;

            if (args.IsDown && !args.IsRepeat && AnyCommandMatches(args,
                ApplicationCommands.Copy, ApplicationCommands.Cut, ApplicationCommands.Paste,
                ApplicationCommands.Undo, ApplicationCommands.Redo,
                ApplicationCommands.Save, ApplicationCommands.Print))
            {
                var delphiKeyCode = Convert.ToUInt16(KeyInterop.VirtualKeyFromKey(args.Key));
                DXP.Utils.ProcessKeyByClient(delphiKeyCode);
                e.Handled = true;
            }
            // Returns true for every key event on a RichTextBox, even when no command matched, so
            // the event counts as taken.
            return true;
        }

        private bool AnyCommandMatches(KeyEventArgs e, params RoutedCommand[] commands)
        {
            // Each command's input gestures are tested against the event, with its source as the
            // target.
            return commands.Any(command => command.MatchesGesture(e, e.Source));
        }
    }
}
