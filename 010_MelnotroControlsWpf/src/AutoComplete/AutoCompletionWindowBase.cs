using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.AutoComplete
{
    /// <summary>
    /// A popup under the caret of an ITextArea. While shown it installs an input handler on the
    /// text area, so it sees keys first; it closes when the caret moves before the point where it
    /// opened, or when the text area loses focus.
    /// </summary>
    public abstract class AutoCompletionWindowBase : Popup
    {
        private InputHandler inputHandler;

        protected AutoCompletionWindowBase(ITextArea textArea)
        {
            TextArea = textArea ?? throw new ArgumentNullException(nameof(textArea));
            StartOffset = textArea.GetCaretOffset();
            PlacementTarget = textArea.Visual as UIElement;
            Placement = PlacementMode.Relative;
            StaysOpen = true;
        }

        public event EventHandler Closed;

        public ITextArea TextArea { get; }

        /// <summary>
        /// Caret offset when the window opened, right after the trigger.
        /// </summary>
        public int StartOffset { get; }

        public void Show()
        {
            var position = TextArea.GetVisualPosition(TextArea.CaretPosition, VisualYPosition.LineBottom);
            HorizontalOffset = position.X;
            VerticalOffset = position.Y;

            inputHandler = new InputHandler(this);
            TextArea.PushStackedInputHandler(inputHandler);
            TextArea.CaretPositionChanged += TextAreaCaretPositionChanged;
            TextArea.LostKeyboardFocus += TextAreaLostKeyboardFocus;
            IsOpen = true;
            OnTextChanged();
        }

        public void Close()
        {
            if (inputHandler == null) return;
            TextArea.CaretPositionChanged -= TextAreaCaretPositionChanged;
            TextArea.LostKeyboardFocus -= TextAreaLostKeyboardFocus;
            TextArea.PopStackedInputHandler(inputHandler);
            inputHandler = null;
            IsOpen = false;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when the text after the trigger may have changed.
        /// </summary>
        protected virtual void OnTextChanged()
        {
        }

        /// <summary>
        /// Escape closes the window; subclasses handle the other keys.
        /// </summary>
        protected virtual void OnTextAreaPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void TextAreaCaretPositionChanged(object sender, EventArgs e)
        {
            if (TextArea.GetCaretOffset() < StartOffset)
                Close();
            else
                OnTextChanged();
        }

        private void TextAreaLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!IsKeyboardFocusWithin)
                Close();
        }

        /// <summary>
        /// Handed to the text area's input handler stack; passes its keys to the window.
        /// </summary>
        public class InputHandler
        {
            private readonly AutoCompletionWindowBase window;

            public InputHandler(AutoCompletionWindowBase window)
            {
                this.window = window;
            }

            public bool IsAttached { get; private set; }

            public void Attach()
            {
                IsAttached = true;
            }

            public void Detach()
            {
                IsAttached = false;
            }

            public void OnPreviewKeyDown(KeyEventArgs e)
            {
                if (IsAttached)
                    window.OnTextAreaPreviewKeyDown(e);
            }
        }
    }
}
