/*
 * Adds editing behaviour to a WPF text box for an IEditor: Enter submits, Escape cancels, losing
 * keyboard focus submits only changed text, and the text is selected when focus arrives. The field
 * oldValue is the baseline text for a focus session. It is recorded on the first keyboard focus
 * and refreshed after submit, cancel or an external text change, and it is compared with the
 * current text on focus loss, which clears both oldValue and focused. Pasting turns AcceptsReturn
 * on for the paste so that multi-line text keeps its line breaks.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Editors {
    internal class EditorTextBox {
        readonly System.Windows.Controls.TextBox textBoxControl;
        readonly IEditor controlEditor;

        /// <summary>
        /// Baseline text for the current focus session; it is null while the box has no keyboard
        /// focus.
        /// </summary>
        string oldValue;
        bool focused;

        public EditorTextBox(System.Windows.Controls.TextBox textBoxControl, IEditor editor) {
            this.textBoxControl = textBoxControl;
            this.controlEditor = editor;
            this.textBoxControl.GotFocus += TextBoxOnGotFocus;
            this.textBoxControl.GotKeyboardFocus += GotKeyboardFocusHandler;
            this.textBoxControl.MouseDoubleClick += (s, e) => textBoxControl.SelectAll();
            DataObject.AddPastingHandler(this.textBoxControl, TextBoxPrePasteCommand);
            // This is registered with handledEventsToo set to true because the Paste command marks
            // its Executed event as handled. Without that flag, TextBoxPostPasteCommand would
            // never run and AcceptsReturn would stay on.
            this.textBoxControl.AddHandler(CommandManager.ExecutedEvent, new RoutedEventHandler(TextBoxPostPasteCommand), true);
            this.textBoxControl.PreviewKeyDown += (s, e) => {
                var key = e.Key == Key.System ? e.SystemKey : e.Key;
                // Covers Shift+Enter, Ctrl+Enter and Alt+Enter. With Alt held, WPF reports
                // Key.System, so the real key is read from SystemKey.
                if(((e.KeyboardDevice.Modifiers == ModifierKeys.Shift || e.KeyboardDevice.Modifiers == ModifierKeys.Control) && e.Key == Key.Enter) ||
                    (key == Key.Enter && (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)) {
                    if(editor.MultiLineApplyChangesByEnter && editor.SubmitOnEnterPressed && !textBoxControl.AcceptsReturn) {
                        // Inserts a line break at the caret instead of submitting. For example,
                        // "abcdef" with the caret at 3 becomes "abc\r\ndef" with the caret at 5.
                        // Without that condition, Shift+Enter and Ctrl+Enter fall through to the
                        // plain Enter branch and submit.
                        int index = textBoxControl.CaretIndex;
                        textBoxControl.Text = textBoxControl.Text.Insert(index, Environment.NewLine);
                        textBoxControl.CaretIndex = index + Environment.NewLine.Length;
                        e.Handled = true;
                        return;
                    }
                }
                if(e.Key == Key.Enter && editor.SubmitOnEnterPressed && !textBoxControl.AcceptsReturn) {
                    editor.OnSubmit();
                    // Resetting the baseline after submit keeps the later focus loss from
                    // submitting the same text a second time.
                    oldValue = this.textBoxControl.Text;
                    if(!editor.MultiLineApplyChangesByEnter)
                        this.textBoxControl.SelectAll();
                } else if(e.Key == Key.Escape) {
                    editor.OnCancelEdit();
                    oldValue = this.textBoxControl.Text;
                    // When the control is not the TextBox type resolved here, the null-conditional
                    // yields null and select-all defaults to on.
                    if(((this.textBoxControl as TextBox)?.SelectionByGotFocus ?? true)) this.textBoxControl.SelectAll();
                }
            };
            this.textBoxControl.LostKeyboardFocus += (s, e) => {
                // Only a real change since the baseline submits. The comparison uses the current
                // culture and also treats a null baseline as different from any text.
                if(!string.Equals(this.oldValue, this.textBoxControl.Text, StringComparison.CurrentCulture) && editor.SubmitOnLostKeyboardFocus)
                    editor.OnSubmit();
                oldValue = null;
                focused = false;
            };
        }

        /// <summary>
        /// Runs before the paste is inserted. Enabling AcceptsReturn at this point stops the pasted
        /// line breaks from being dropped.
        /// </summary>
        void TextBoxPrePasteCommand(object sender, DataObjectPastingEventArgs e) {
            if(!textBoxControl.AcceptsReturn && controlEditor.MultiLineApplyChangesByEnter) {
                textBoxControl.AcceptsReturn = true;
                isPasting = true;
            }
        }
        void TextBoxPostPasteCommand(object sender, RoutedEventArgs e) {
            var executedRoutedEventArgs = e as ExecutedRoutedEventArgs;
            if(executedRoutedEventArgs != null && executedRoutedEventArgs.Command == ApplicationCommands.Paste && e.Handled && isPasting) {
                textBoxControl.AcceptsReturn = false;
            }
        }
        bool isPasting = false;

        void GotKeyboardFocusHandler(object sender, KeyboardFocusChangedEventArgs e) {
            // Repeated keyboard-focus events within one session must not move the baseline past
            // edits already made.
            if(focused) return;
            oldValue = textBoxControl.Text;
            focused = true;

            if(!(((this.textBoxControl as TextBox)?.SelectionByGotFocus ?? true))) return;
            textBoxControl.SelectAll();
        }
        void TextBoxOnGotFocus(object sender, RoutedEventArgs routedEventArgs) {
            if(!(((this.textBoxControl as TextBox)?.SelectionByGotFocus ?? true))) return;

            // Deferring to ApplicationIdle lets pending input, such as the click that gave focus,
            // finish before selecting. The selection is skipped if the text has changed since the
            // baseline.
            textBoxControl.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
                  new Action(() => {
                      if(string.Compare(oldValue, textBoxControl.Text, StringComparison.CurrentCulture) != 0)
                          return;
                      textBoxControl.SelectAll();
                  }));
        }
        /// <summary>
        /// Does nothing unless the box is focused. It pulls the bound source value into the box and
        /// then takes it as the new baseline, so focus loss does not submit it as a user edit.
        /// </summary>
        internal void TextExternalyChanged() {
            if(!focused) return;
            BindingExpression bindingExpression = BindingOperations.GetBindingExpression(textBoxControl, TextBox.TextProperty);
            bindingExpression?.UpdateTarget();
            MultiBindingExpression multiBindingExpression = BindingOperations.GetMultiBindingExpression(textBoxControl, TextBox.TextProperty);
            multiBindingExpression?.UpdateTarget();
            oldValue = textBoxControl.Text;
        }
    }
}
