/*
 * Extends the auto-complete text box with a completion popup, commit and cancel handling, and
 * hyperlinks for inserted components. Typing a trigger opens an AutoCompletionWindow filled from
 * the resolved source provider, which is the IntelliSenseProvider property or else the
 * DataContext. Enter or loss of focus calls OnSubmit; if TryUpdateTextFromDocument succeeds, it
 * writes TextValue back through its binding and raises Submit. Escape raises CancelEdit. Both
 * commit paths are skipped while the popup is shown, and focus loss is also skipped during
 * Navigate or when focus lands on a Hyperlink. The TextExternalyChanged command rebuilds the
 * document from TextValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Melnotro.Controls.Wpf.AutoComplete.Model;
using Melnotro.Controls.Wpf.Editors;
using CornerRadius = System.Windows.CornerRadius;
using Cursors = System.Windows.Input.Cursors;
using Hyperlink = System.Windows.Documents.Hyperlink;
using Thickness = System.Windows.Thickness;
using Timer = System.Timers.Timer;
namespace Melnotro.Controls.Wpf.AutoComplete
{
    /// <summary>
    /// If IntelliSenseProvider is set it will use that for all Intellisense.
    /// If not set, it will cast this control's DataContext to IIntelliSenseSourceProvider.
    /// </summary>
    public class IntelliSenseTextBox : AutoCompleteTextBox, IEditor
    {
		/// <summary>
		/// When this is null, the provider is taken from DataContext instead. When it is set,
		/// DataContext is never consulted for completion data, component text or navigation.
		/// </summary>
		public static readonly DependencyProperty IntelliSenseProviderProperty =
			DependencyProperty.Register("IntelliSenseProvider",
											typeof(IIntelliSenseSourceProvider),
											typeof(IntelliSenseTextBox),
											new PropertyMetadata(null));

		public static readonly DependencyProperty AutoAddWhiteSpaceAfterTriggeredProperty =
			DependencyProperty.Register("AutoAddWhiteSpaceAfterTriggered",
										typeof(bool),
										typeof(IntelliSenseTextBox),
										new PropertyMetadata(false));

		/// <summary>
		/// Bubbles from OnSubmit, and only after TryUpdateTextFromDocument has succeeded and
		/// DoUpdate has run, so handlers see the committed value.
		/// </summary>
		public static readonly RoutedEvent SubmitEvent =
			EventManager.RegisterRoutedEvent("Submit",
													RoutingStrategy.Bubble,
													typeof(RoutedEventArgs),
													typeof(IntelliSenseTextBox));

		/// <summary>
		/// Raised by OnCancelEdit, which Escape triggers and which does nothing else.
		/// </summary>
		public static readonly RoutedEvent CancelEditEvent =
			EventManager.RegisterRoutedEvent("CancelEdit",
													RoutingStrategy.Bubble,
													typeof(RoutedEventArgs),
													typeof(IntelliSenseTextBox));

		/// <summary>
		/// Defaults to true. Focus loss submits only when the popup is closed, no navigation is
		/// running, and the newly focused element is not a Hyperlink.
		/// </summary>
		public static readonly DependencyProperty SubmitOnLostKeyboardFocusProperty =
			DependencyProperty.Register("SubmitOnLostKeyboardFocus",
										typeof(bool),
										typeof(IntelliSenseTextBox),
										new PropertyMetadata(true));

		public static readonly DependencyProperty SelectionByGotFocusProperty =
			DependencyProperty.Register("SelectionByGotFocus",
										typeof(bool),
										typeof(IntelliSenseTextBox),
										new PropertyMetadata(true));

		/// <summary>
		/// Defaults to true; when false, plain Return is not handled by this control.
		/// </summary>
		public static readonly DependencyProperty SubmitOnEnterPressedProperty =
			DependencyProperty.Register("SubmitOnEnterPressed",
											typeof(bool),
											typeof(IntelliSenseTextBox),
											new PropertyMetadata(true));

        public static readonly DependencyProperty MultiLineApplyChangesByEnterProperty =
            DependencyProperty.Register("MultiLineApplyChangesByEnter",
                                            typeof(bool),
                                            typeof(IntelliSenseTextBox),
                                            new PropertyMetadata(false));

        public static readonly DependencyProperty CornerRadiusProperty =
			DependencyProperty.Register("CornerRadius",
									   typeof(CornerRadius),
									   typeof(IntelliSenseTextBox),
									   new PropertyMetadata(new CornerRadius(0)));

		public static readonly DependencyProperty CornerRadiusInnerBorderProperty =
			DependencyProperty.Register("CornerRadiusInnerBorder",
									   typeof(CornerRadius),
									   typeof(IntelliSenseTextBox),
									   new PropertyMetadata(new CornerRadius(0)));

		public static readonly DependencyProperty ShowFocusBorderProperty =
			DependencyProperty.Register("ShowFocusBorder",
										typeof(bool),
										typeof(IntelliSenseTextBox),
										new PropertyMetadata(true)); //This will default to true

		public static readonly DependencyProperty ThicknessInnerBorderProperty =
			DependencyProperty.Register("ThicknessInnerBorder",
										typeof(Thickness),
										typeof(IntelliSenseTextBox),
										new PropertyMetadata(new Thickness(0)));

		public static readonly DependencyProperty CornerRadiusFocusedBorderProperty =
			DependencyProperty.Register("CornerRadiusFocusedBorder",
										typeof(CornerRadius),
										typeof(IntelliSenseTextBox),
										new PropertyMetadata(new CornerRadius(0)));

		public static readonly DependencyProperty InternalMarginProperty =
			DependencyProperty.Register("InternalMargin",
										typeof(Thickness),
										typeof(IntelliSenseTextBox),
										new PropertyMetadata(new Thickness(2, 0, 2, 0),
										(o, args) =>
										{
										}));

		public static readonly DependencyProperty ShowMoreButtonProperty =
			DependencyProperty.Register("ShowMoreButton", typeof(bool), typeof(IntelliSenseTextBox), new PropertyMetadata(false));

		public static readonly DependencyProperty MoreButtonTopPositionProperty =
			DependencyProperty.Register("MoreButtonTopPosition", typeof(bool), typeof(IntelliSenseTextBox), new PropertyMetadata(false));

		public static readonly DependencyProperty MoreButtonCommandProperty =
			DependencyProperty.Register("MoreButtonCommand", typeof(ICommand), typeof(IntelliSenseTextBox), new PropertyMetadata(null));

		public static readonly DependencyProperty MoreButtonCommandParameterProperty =
			DependencyProperty.Register("MoreButtonCommandParameter", typeof(object), typeof(IntelliSenseTextBox), new PropertyMetadata(null));

		public static readonly DependencyProperty MoreButtonContentProperty =
			DependencyProperty.Register("MoreButtonContent", typeof(object), typeof(IntelliSenseTextBox), new PropertyMetadata(null));
		
		/// <summary>
		/// The command ignores its argument and always rebuilds the document from the current
		/// TextValue.
		/// </summary>
		public IntelliSenseTextBox()
		{
			TextExternalyChanged = new RelayCommand<object>(arg => 
                                                                { 
                                                                    OnTextExternallyChanged(); 
                                                                });
		}

		/// <summary>
		/// Points the default style key at this type, so the theme style written for
		/// IntelliSenseTextBox is applied instead of the base class style.
		/// </summary>
		static IntelliSenseTextBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(IntelliSenseTextBox), new FrameworkPropertyMetadata(typeof(IntelliSenseTextBox)));
		}

		public bool AutoAddWhiteSpaceAfterTriggered
		{
			get => (bool)GetValue(AutoAddWhiteSpaceAfterTriggeredProperty); 
			set => SetValue(AutoAddWhiteSpaceAfterTriggeredProperty, value);
		}

        /// <summary>
        /// True only while Navigate runs. OnLostKeyboardFocus checks it so that focus leaving
        /// during navigation does not trigger a submit.
        /// </summary>
        private bool isNavigating;

	    /// <summary>
	    /// Execute this after TextValue was changed from outside, so the displayed document is
	    /// rebuilt from it.
	    /// </summary>
	    public ICommand TextExternalyChanged { get; }

		public bool SelectionByGotFocus
		{
			get => (bool)GetValue(SelectionByGotFocusProperty);
			set => SetValue(SelectionByGotFocusProperty, value);
		}

		public Thickness InternalMargin
		{
			get => (Thickness)GetValue(InternalMarginProperty);
			set => SetValue(InternalMarginProperty, value);
		}

		public Thickness ThicknessInnerBorder
		{
			get => (Thickness)GetValue(ThicknessInnerBorderProperty);
			set => SetValue(ThicknessInnerBorderProperty, value);
		}

        public IIntelliSenseSourceProvider IntelliSenseProvider
		{
			get => (IIntelliSenseSourceProvider)GetValue(IntelliSenseProviderProperty); 
			set => SetValue(IntelliSenseProviderProperty, value);
		}

		public bool ShowFocusBorder
		{
			get => (bool)GetValue(ShowFocusBorderProperty); 
			set => SetValue(ShowFocusBorderProperty, value);
		}

		public object MoreButtonContent
		{
			get => GetValue(MoreButtonContentProperty);
			set => SetValue(MoreButtonContentProperty, value);
		}

		public ICommand MoreButtonCommand
		{
			get => (ICommand)GetValue(MoreButtonCommandProperty);
			set => SetValue(MoreButtonCommandProperty, value);
		}

		public object MoreButtonCommandParameter
		{
			get => GetValue(MoreButtonCommandParameterProperty);
			set => SetValue(MoreButtonCommandParameterProperty, value);
		}

		public bool ShowMoreButton
		{
			get => (bool)GetValue(ShowMoreButtonProperty);
			set => SetValue(ShowMoreButtonProperty, value);
		}

		public bool MoreButtonTopPosition
		{
			get => (bool)GetValue(MoreButtonTopPositionProperty);
			set => SetValue(MoreButtonTopPositionProperty, value);
		}

		public CornerRadius CornerRadiusInnerBorder
		{
			get => (CornerRadius)GetValue(CornerRadiusInnerBorderProperty);
			set => SetValue(CornerRadiusInnerBorderProperty, value);
		}

		public CornerRadius CornerRadius
		{
			get => (CornerRadius)GetValue(CornerRadiusProperty);
			set => SetValue(CornerRadiusProperty, value);
		}

		public CornerRadius CornerRadiusFocusedBorder
		{
			get => (CornerRadius)GetValue(CornerRadiusFocusedBorderProperty);
			set => SetValue(CornerRadiusFocusedBorderProperty, value);
		}

        public bool SubmitOnLostKeyboardFocus
		{
			get => (bool) GetValue(SubmitOnLostKeyboardFocusProperty);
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

		public event RoutedEventHandler Submit
		{
			add => AddHandler(SubmitEvent, value);
			remove => RemoveHandler(SubmitEvent, value);
		}
		public event RoutedEventHandler CancelEdit
		{
			add => AddHandler(CancelEditEvent, value);
			remove => RemoveHandler(CancelEditEvent, value);
		}

		/// <summary>
		/// When TryUpdateTextFromDocument returns false, nothing is written back and Submit is not
		/// raised. DoUpdate runs before the event so Submit handlers see the updated binding
		/// source. DoUpdate skips the write for a read-only or disabled box, but Submit is still
		/// raised in that case.
		/// </summary>
		public virtual void OnSubmit()
		{
	        if (TryUpdateTextFromDocument())
	        {
                DoUpdate();
		        RaiseEvent(new RoutedEventArgs(SubmitEvent));
		    }
        }

		public virtual void OnCancelEdit()
		{
			RaiseEvent(new RoutedEventArgs(CancelEditEvent));
		}

		#region Event Handlers
		/// <summary>
		/// The base handler runs first. Keyboard.FocusedElement then names the element receiving
		/// focus, and a Hyperlink there, such as one inside the text, stops the edit from being
		/// committed.
		/// </summary>
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnLostKeyboardFocus(e);
			var focusedObject = Keyboard.FocusedElement;
		    var isLinkClicked = (focusedObject as Hyperlink) != null;
			if (SubmitOnLostKeyboardFocus && !IsAutoCompletionWindowShown && !isNavigating && !isLinkClicked)
                OnSubmit();
        }

		/// <summary>
		/// Runs in the preview phase, before KeyDown handlers. Return with Shift, Control or Alt
		/// held (any one is enough) inserts a line break. Plain Return submits only when
		/// SubmitOnEnterPressed is set and the popup is closed; otherwise it is left unhandled.
		/// Escape always cancels and is marked handled.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			// Shift-return for line break
			if (((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift ||
				(Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control ||
				(Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt) &&
				e.Key == Key.Return)
			{
				// InsertLineBreak returns the position just after the inserted break, so assigning
				// it back moves the caret past the new line.
				CaretPosition = CaretPosition.InsertLineBreak();
				e.Handled = true;
			}



			// If pressing return and SubmitOnEnterPressed is set then finish editing unless auto complete window is open
			else if (e.Key == Key.Return && SubmitOnEnterPressed && !IsAutoCompletionWindowShown)
			{
			    BeginUpdateDocument();
			    OnSubmit();
			    EndUpdateDocument();
                e.Handled = true;
			}
			else if (e.Key == Key.Escape)
			{
				OnCancelEdit();
				e.Handled = true;
			}
		}

		/// <summary>
		/// A popup opens only when IntelliSense is enabled, the typed text is found in
		/// IntelliSenseTriggers, and no popup is already shown; otherwise this override does
		/// nothing. Each trigger builds a new window whose list is cleared and refilled, so entries
		/// added since the last popup appear. The shown flag is set after Show and reset by the
		/// Closed handler, which lets the next trigger open a fresh window. A provider must resolve
		/// here, because GetSourceObjects is called on the result directly.
		/// </summary>
		protected override void ProcessOnTextInput(TextCompositionEventArgs e)
		{
			if (IsIntelliSenseEnabledInternal && 
                IntelliSenseTriggers.Contains(e.Text) &&
                !IsAutoCompletionWindowShown)
			{
				// Open code completion after the user has typed a trigger:
				var  completionWindow = new AutoCompletionWindow(this);
				IList<IIntelliSenseSourceObject> data = completionWindow.CompletionList.CompletionData;
				data.Clear();
				PopulateAutoComplete(data, GetIntelliSenseProvider().GetSourceObjects());
				completionWindow.Show();
				IsAutoCompletionWindowShown = true;
				completionWindow.Closed += (o, args) =>
				{
					completionWindow = null;
					IsAutoCompletionWindowShown = false;
				};
			}
		}
		#endregion
        
        private void OnTextExternallyChanged()
        {
            UpdateDocumentFromText(TextValue);
        }

        protected override Hyperlink CreateHyperlink(string content)
        {
            var result = new Hyperlink { IsEnabled = true };
            content = content.Replace("@", string.Empty);
            var text = GetIntelliSenseProvider().GetComponentText(content);
            if(text == null)
                return null;
            result.Inlines.Add(text);

            //need to set this to override the AvalonEdit's hyperlink
            result.NavigateUri = new Uri("file://test");
            result.Tag = content;
            result.RequestNavigate += (sender, args) => Navigate(content);
            return result;
        }
        /// <summary>
        /// The finally block clears isNavigating even if the provider throws, so a later focus loss
        /// can submit again.
        /// </summary>
        protected override void Navigate(string content)
        {
            try
            {
                isNavigating = true;
                GetIntelliSenseProvider().Navigate(content);
            }
            finally
            {
                isNavigating = false;
            }
        }
        /// <summary>
        /// IntelliSenseProvider wins when it is set, and only a null property falls back to
        /// DataContext. An object that does not implement IIntelliSenseSourceProvider yields null
        /// through the as cast.
        /// </summary>
        private IIntelliSenseSourceProvider GetIntelliSenseProvider()
		{
			return (IntelliSenseProvider ?? DataContext) as IIntelliSenseSourceProvider;
		}
        
        /// <summary>
        /// A null source leaves the list as it is, which after the clear in ProcessOnTextInput
        /// means an empty popup. Otherwise items are appended in source order.
        /// </summary>
        private void PopulateAutoComplete(ICollection<IIntelliSenseSourceObject> data, IEnumerable<IIntelliSenseSourceObject> target)
		{
			if (target == null)
				return;

			foreach (var obj in target)
				data.Add(obj);
		}
		// This method updates either the binding source or, if target is set, the binding target
		private void DoUpdate(bool target = false)
		{
			if (IsReadOnly || !IsEnabled)
				return;

			var bindingExpression = BindingOperations.GetBindingExpression(this, TextValueProperty);
			if (bindingExpression != null)
			{
				if(target)
					bindingExpression.UpdateTarget();
				else
				bindingExpression.UpdateSource();
			}

			var multiBindingExression = BindingOperations.GetMultiBindingExpression(this, TextValueProperty);
			if (multiBindingExression != null)
			{
				if (target)
				{
					multiBindingExression.UpdateTarget();
				}
				else
				{
					multiBindingExression.UpdateSource();
				}
			}
		}
    }
}
