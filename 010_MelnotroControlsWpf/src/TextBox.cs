/*
 * A WPF text box that commits and cancels edits through two virtual methods. OnSubmit pushes the
 * bound Text to its source and then raises the bubbling Submit event. OnCancelEdit pulls the
 * source value back and then raises CancelEdit. An EditorTextBox built in the constructor receives
 * the box in both of its arguments. Five boolean dependency properties hold behaviour switches
 * with fixed defaults.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Melnotro.Controls.Wpf.Editors;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// The library's text box: an edit is committed (Submit) on Enter or when focus leaves with the
    /// text changed, and dropped (CancelEdit) on Escape; the text is selected when focus arrives.
    /// The key and focus handling is EditorTextBox's, as for the other editors.
    /// </summary>
    public class TextBox : System.Windows.Controls.TextBox, IEditor
    {
        /// <summary>
        /// Bubbling, so a single handler on a containing panel hears Submit from every nested box.
        /// Only OnSubmit raises it, and only after the source update.
        /// </summary>
        public static readonly RoutedEvent SubmitEvent =
            EventManager.RegisterRoutedEvent("Submit", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBox));

        /// <summary>
        /// Also bubbling. Only OnCancelEdit raises it, once the source value has been put back, so
        /// handlers see the restored text.
        /// </summary>
        public static readonly RoutedEvent CancelEditEvent =
            EventManager.RegisterRoutedEvent("CancelEdit", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBox));

        /// <summary>
        /// These five flags use plain PropertyMetadata, so setting one triggers no layout or render
        /// pass. SubmitOnLostKeyboardFocus, SubmitOnEnterPressed and SelectionByGotFocus default to
        /// true; MultiLineApplyChangesByEnter and ShowMoreButton default to false.
        /// </summary>
        public static readonly DependencyProperty SubmitOnLostKeyboardFocusProperty =
            DependencyProperty.Register(nameof(SubmitOnLostKeyboardFocus), typeof(bool), typeof(TextBox), new PropertyMetadata(true));

        public static readonly DependencyProperty SubmitOnEnterPressedProperty =
            DependencyProperty.Register(nameof(SubmitOnEnterPressed), typeof(bool), typeof(TextBox), new PropertyMetadata(true));

        public static readonly DependencyProperty MultiLineApplyChangesByEnterProperty =
            DependencyProperty.Register(nameof(MultiLineApplyChangesByEnter), typeof(bool), typeof(TextBox), new PropertyMetadata(false));

        public static readonly DependencyProperty SelectionByGotFocusProperty =
            DependencyProperty.Register(nameof(SelectionByGotFocus), typeof(bool), typeof(TextBox), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowMoreButtonProperty =
            DependencyProperty.Register(nameof(ShowMoreButton), typeof(bool), typeof(TextBox), new PropertyMetadata(false));

        private readonly EditorTextBox editorTextBox;

        static TextBox()
        {
            // Without this override the box keeps the stock TextBox style key and never picks up
            // the theme style keyed by this type. TextBoxSearch overrides the key again for its
            // own look.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBox), new FrameworkPropertyMetadata(typeof(TextBox)));
        }

        public TextBox()
        {
            editorTextBox = new EditorTextBox(this, this);
            // Lets outside code tell the box that its bound text changed while it has focus.
            TextExternalyChanged = new RelayCommand<object>(_ => editorTextBox.TextExternalyChanged());
        }

        public event RoutedEventHandler Submit
        {
            // Going through AddHandler ties the CLR event to the routed event, so handlers added
            // in XAML and handlers added with AddHandler on ancestors both fire.
            add => AddHandler(SubmitEvent, value);
            remove => RemoveHandler(SubmitEvent, value);
        }

        public event RoutedEventHandler CancelEdit
        {
            add => AddHandler(CancelEditEvent, value);
            remove => RemoveHandler(CancelEditEvent, value);
        }

        public ICommand TextExternalyChanged { get; }

        public bool SubmitOnLostKeyboardFocus
        {
            get => (bool)GetValue(SubmitOnLostKeyboardFocusProperty);
            set => SetValue(SubmitOnLostKeyboardFocusProperty, value);
        }

        public bool SubmitOnEnterPressed
        {
            get => (bool)GetValue(SubmitOnEnterPressedProperty);
            set => SetValue(SubmitOnEnterPressedProperty, value);
        }

        public bool MultiLineApplyChangesByEnter
        {
            get => (bool)GetValue(MultiLineApplyChangesByEnterProperty);
            set => SetValue(MultiLineApplyChangesByEnterProperty, value);
        }

        public bool SelectionByGotFocus
        {
            get => (bool)GetValue(SelectionByGotFocusProperty);
            set => SetValue(SelectionByGotFocusProperty, value);
        }

        public bool ShowMoreButton
        {
            get => (bool)GetValue(ShowMoreButtonProperty);
            set => SetValue(ShowMoreButtonProperty, value);
        }

        /// <summary>
        /// Pushes the text to its binding source, then raises Submit.
        /// </summary>
        public virtual void OnSubmit()
        {
            // If Text has no binding, the expression is null, the update is skipped and Submit
            // still fires. Pushing first means Submit handlers already read the updated source.
            BindingOperations.GetBindingExpression(this, TextProperty)?.UpdateSource();
            RaiseEvent(new RoutedEventArgs(SubmitEvent));
        }

        /// <summary>
        /// Puts the source's text back, then raises CancelEdit.
        /// </summary>
        public virtual void OnCancelEdit()
        {
            // UpdateTarget overwrites the typed text with the source value. With no binding, the
            // typed text stays and only CancelEdit is raised.
            BindingOperations.GetBindingExpression(this, TextProperty)?.UpdateTarget();
            RaiseEvent(new RoutedEventArgs(CancelEditEvent));
        }
    }
}
