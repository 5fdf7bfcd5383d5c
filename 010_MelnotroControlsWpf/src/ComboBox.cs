/*
 * Extends the WPF ComboBox with extra styling properties, an optional placeholder for an empty
 * selection, and an optional mode that limits typed text to the items' display text. When the
 * control is editable and custom text is not allowed, keystrokes are filtered against item
 * prefixes. A one-way-to-source binding on CustomTextValidation, fed by a private Dummy source,
 * then checks the whole text against the items with ComboBoxTextValidate. That binding is created
 * or cleared whenever IsEditable or AllowCustomText changes, and cleared on Unloaded. The
 * template's PART_EditableTextBox, found in OnApplyTemplate, backs the text filtering, the focus
 * handling and the Submit/Escape/Return pushes or pulls of the bound Text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Melnotro.Controls.Wpf
{
    [TemplatePart(Name = PartEditableTextBox, Type = typeof (System.Windows.Controls.TextBox))]
    public class ComboBox : System.Windows.Controls.ComboBox
    {
        /// <summary>
        /// Serves only as the Source of the validation binding built in SetCustomTextValidation.
        /// That binding runs in OneWayToSource mode with an Explicit trigger and is only ever
        /// validated without update, so the Text value is not read by anything shown here.
        /// </summary>
        private class Dummy : DependencyObject
        {
            public string Text
            {
                get => (string)GetValue(TextProperty);
                set => SetValue(TextProperty, value);
            }

            public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(Dummy), new PropertyMetadata(null));
        }

        internal const string PartEditableTextBox = "PART_EditableTextBox";

        public static readonly DependencyProperty ToggleButtonStyleProperty = DependencyProperty.Register(nameof(ToggleButtonStyle), typeof(Style), typeof(ComboBox), new PropertyMetadata(null));

        public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.Register(nameof(ContentMargin), typeof(Thickness), typeof(ComboBox), new PropertyMetadata(new Thickness(0)));

        public static readonly DependencyProperty FocusBrushProperty = DependencyProperty.Register(nameof(FocusBrush), typeof(Brush), typeof(ComboBox), new PropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(ComboBox), new PropertyMetadata(new CornerRadius(0)));
        
        public static readonly DependencyProperty OpenedCornerRadiusProperty = DependencyProperty.Register(nameof(OpenedCornerRadius), typeof(CornerRadius), typeof(ComboBox), new PropertyMetadata(new CornerRadius(0)));
        
        public static readonly DependencyProperty PopUpCornerRadiusProperty = DependencyProperty.Register(nameof(PopUpCornerRadius), typeof(CornerRadius), typeof(ComboBox), new PropertyMetadata(new CornerRadius(0)));

        /// <summary>
        /// Its change callback keeps the read-only ShowCustomPopupContent flag equal to "template
        /// is not null".
        /// </summary>
        public static readonly DependencyProperty PopupContentTemplateProperty = DependencyProperty.Register("PopupContentTemplate", typeof(ControlTemplate), typeof(ComboBox), new PropertyMetadata(null, PopupContentTemplateChanged));
        
        public static readonly DependencyProperty PopupMaxWidthProperty = DependencyProperty.Register("PopupMaxWidth", typeof(double), typeof(ComboBox), new PropertyMetadata(double.PositiveInfinity));

        public static readonly DependencyProperty ShowMoreButtonProperty = DependencyProperty.Register(nameof(ShowMoreButton), typeof(bool), typeof(ComboBox), new PropertyMetadata(false));
        
        public static readonly DependencyProperty MoreButtonCommandProperty = DependencyProperty.Register("MoreButtonCommand", typeof(ICommand), typeof(ComboBox), new PropertyMetadata(null));

        public static readonly DependencyProperty MoreButtonCommandParameterProperty = DependencyProperty.Register("MoreButtonCommandParameter", typeof(object), typeof(ComboBox), new PropertyMetadata(null));

        public static readonly DependencyProperty MoreButtonContentProperty = DependencyProperty.Register("MoreButtonContent", typeof(object), typeof(ComboBox), new PropertyMetadata(null));
        
        /// <summary>
        /// Read-only property: only this class can write it, through the key. Outside code can read
        /// it and bind to it.
        /// </summary>
        public static readonly DependencyPropertyKey ShowCustomPopupContentPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(ShowCustomPopupContent), typeof(bool), typeof(ComboBox),
                new PropertyMetadata(false));

        public static readonly DependencyProperty ShowCustomPopupContentProperty =
            ShowCustomPopupContentPropertyKey.DependencyProperty;
        
        public static readonly DependencyProperty DropDownPopUpPaddingProperty = DependencyProperty.Register(nameof(DropDownPopUpPadding), typeof(Thickness), typeof(ComboBox), new PropertyMetadata(new Thickness(0)));
        
        /// <summary>
        /// Setting it recomputes IsShowingMissingValue. The placeholder shows only while this value
        /// is non-null and nothing is selected.
        /// </summary>
        public static readonly DependencyProperty MissingValueProperty = DependencyProperty.Register("MissingValue", typeof(object), typeof(ComboBox), new PropertyMetadata(null, MissingValueChanged));
        
        public static readonly DependencyProperty MissingValueTemplateProperty = DependencyProperty.Register("MissingValueTemplate", typeof(DataTemplate), typeof(ComboBox), new PropertyMetadata(null));

        public static readonly DependencyPropertyKey IsShowingMissingValuePropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(IsShowingMissingValue), typeof(bool), typeof(ComboBox), new PropertyMetadata(false));

        public static readonly DependencyProperty IsShowingMissingValueProperty = IsShowingMissingValuePropertyKey.DependencyProperty;
        
        
        /// <summary>
        /// When true and the control is editable, any key other than Escape or Return opens the
        /// drop-down (see OnKeyDown).
        /// </summary>
        public static readonly DependencyProperty ImmediatePopupProperty = 
            DependencyProperty.Register(nameof(ImmediatePopup), typeof(bool), typeof(ComboBox), new PropertyMetadata(false));
        
        /// <summary>
        /// Defaults to true, which means no filtering. Switching it to false while IsEditable is
        /// true creates the validation binding, and switching it back clears it.
        /// </summary>
        public static readonly DependencyProperty AllowCustomTextProperty = DependencyProperty.Register(nameof(AllowCustomText), typeof(bool), typeof(ComboBox), new PropertyMetadata(true, AllowCustomTextChanged));
        
        /// <summary>
        /// 0 (the default) leaves MaxDropDownHeight alone. A positive value at template time hooks
        /// DropDownOpened so the height is sized to that many rows.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownItemsProperty = DependencyProperty.Register(nameof(MaxDropDownItems), typeof(int), typeof(ComboBox), new PropertyMetadata(0));
        
        /// <summary>
        /// Second gate on ValidateCustomText. When false, the custom text is neither recorded nor
        /// validated, even in the restricted mode.
        /// </summary>
        public static readonly DependencyProperty NeedValidationProperty = DependencyProperty.Register(nameof(NeedValidation), typeof(bool), typeof(ComboBox), new PropertyMetadata(true));

        /// <summary>
        /// Set in OnApplyTemplate. It is null if the template has no part with that name or the
        /// part has another type.
        /// </summary>
        private TextBox editTextBox;

        /// <summary>
        /// Holds the text under check. ComboBoxTextValidate compares this value, not the binding's
        /// value, against the items.
        /// </summary>
        public static readonly DependencyProperty CustomTextValidationProperty =
            DependencyProperty.Register(nameof(CustomTextValidation), typeof(object), typeof(ComboBox), new PropertyMetadata(null));

        /// <summary>
        /// Non-null only while the validation binding exists. ValidateCustomText uses it to run the
        /// rule on demand.
        /// </summary>
        private BindingExpressionBase bindingExpCustomText;

        static ComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(typeof(ComboBox)));
        }

        /// <summary>
        /// Creates the command that forwards external text changes to the edit box, and clears the
        /// validation binding on every Unloaded.
        /// </summary>
        public ComboBox()
        {
            TextExternalyChanged = new RelayCommand<object>(it => OnTextExternalyChanged());
            Unloaded += OnUnloaded;
        }

        private static void AllowCustomTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            // The argument is inverted: disallowing custom text (false) asks for validation
            // (true). SetCustomTextValidation still creates the binding only if IsEditable is also
            // true; otherwise it clears it.
            if (obj is ComboBox box && arg.NewValue is bool bol) box.SetCustomTextValidation(!bol);
        }

        private static void PopupContentTemplateChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var control = (ComboBox) dependencyObject;
            control.ShowCustomPopupContent = control.PopupContentTemplate != null;
        }

        /// <summary>
        /// Executing it runs the edit box's own TextExternalyChanged command, if both exist. The
        /// parameter is ignored.
        /// </summary>
        public ICommand TextExternalyChanged { get; private set; }

        public int MaxDropDownItems
        {
            get => (int)GetValue(MaxDropDownItemsProperty);
            set => SetValue(MaxDropDownItemsProperty, value);
        }

        public object CustomTextValidation
        {
            get => GetValue(CustomTextValidationProperty);
            set => SetValue(CustomTextValidationProperty, value);
        }

        public bool AllowCustomText
        {
            get => (bool)GetValue(AllowCustomTextProperty);
            set => SetValue(AllowCustomTextProperty, value);
        }
        
        public bool ImmediatePopup
        {
            get => (bool)GetValue(ImmediatePopupProperty);
            set => SetValue(ImmediatePopupProperty, value);
        }

        private static void MissingValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            if (obj is ComboBox box) box.CalculateShowMissingValue();
        }

        public object MoreButtonCommandParameter { get => GetValue(MoreButtonCommandParameterProperty); set => SetValue(MoreButtonCommandParameterProperty, value); }

        public Thickness DropDownPopUpPadding
        {
            get => (Thickness)GetValue(DropDownPopUpPaddingProperty);
            set => SetValue(DropDownPopUpPaddingProperty, value);
        }

        public bool ShowCustomPopupContent
        {
            get => (bool)GetValue(ShowCustomPopupContentProperty);
            private set => SetValue(ShowCustomPopupContentPropertyKey, value);
        }

        public double PopupMaxWidth
        {
            get => (double)GetValue(PopupMaxWidthProperty);
            set => SetValue(PopupMaxWidthProperty, value);
        }

        public ControlTemplate PopupContentTemplate
        {
            get => (ControlTemplate)GetValue(PopupContentTemplateProperty);
            set => SetValue(PopupContentTemplateProperty, value);
        }
        
        public CornerRadius PopUpCornerRadius
        {
            get => (CornerRadius)GetValue(PopUpCornerRadiusProperty);
            set => SetValue(PopUpCornerRadiusProperty, value);
        }
        
        public CornerRadius OpenedCornerRadius
        {
            get => (CornerRadius)GetValue(OpenedCornerRadiusProperty);
            set => SetValue(OpenedCornerRadiusProperty, value);
        }
        
        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
        
        public Brush FocusBrush
        {
            get => (Brush)GetValue(FocusBrushProperty);
            set => SetValue(FocusBrushProperty, value);
        }

        public Thickness ContentMargin
        {
            get => (Thickness)GetValue(ContentMarginProperty);
            set => SetValue(ContentMarginProperty, value);
        }

        public Style ToggleButtonStyle
        {
            get => (Style)GetValue(ToggleButtonStyleProperty);
            set => SetValue(ToggleButtonStyleProperty, value);
        }

        public ICommand MoreButtonCommand
        {
            get => (ICommand)GetValue(MoreButtonCommandProperty);
            set => SetValue(MoreButtonCommandProperty, value);
        }

        public object MoreButtonContent
        {
            get => GetValue(MoreButtonContentProperty);
            set => SetValue(MoreButtonContentProperty, value);
        }

        public bool ShowMoreButton
        {
            get => (bool)GetValue(ShowMoreButtonProperty);
            set => SetValue(ShowMoreButtonProperty, value);
        }

        public bool NeedValidation
        {
            get => (bool)GetValue(NeedValidationProperty);
            set => SetValue(NeedValidationProperty, value);
        }
        
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Looked up again on every template application, so editTextBox always refers to the
            // current template's part.
            editTextBox = Template.FindName(PartEditableTextBox, this) as TextBox;

            // Evaluated once per template application. Raising MaxDropDownItems from 0 later has
            // no effect until the template is applied again.
            if (MaxDropDownItems > 0)
            {
                // Removing before adding keeps exactly one subscription when the template is
                // applied more than once. The Submit hookup below does the same.
                DropDownOpened -= ComboBoxDropDownOpened;
                DropDownOpened += ComboBoxDropDownOpened;
            }
            
            if (editTextBox != null)
            {
                editTextBox.Submit -= EditTextBox_Submit;
                editTextBox.Submit += EditTextBox_Submit;
            }
        }
        
        protected TextBox EditTextBox => editTextBox;

        private void OnTextExternalyChanged()
        {
            editTextBox?.TextExternalyChanged?.Execute(null);
        }
        
        /// <summary>
        /// Submit pushes the typed text to the bound source (UpdateSource).
        /// </summary>
        private void EditTextBox_Submit(object sender, RoutedEventArgs e)
        {
            UpdateTextProperty(false);
        }
        
        /// <summary>
        /// Deferred through the dispatcher so the item containers have been generated and measured
        /// when the row height is read.
        /// </summary>
        private void ComboBoxDropDownOpened(object sender, EventArgs e)
        {
            if (IsDropDownOpen)
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(CalculateDropDownHeight));
            }
        }

        /// <summary>
        /// Validates the current Text before base handling, so a disallowed value gets flagged as
        /// focus leaves.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            ValidateCustomText(Text);
            base.OnLostKeyboardFocus(e);
        }

        /// <summary>
        /// Every container produced for an item gets the click and Return handlers.
        /// ClearContainerForItemOverride removes them, so a cleared container does not keep raising
        /// events.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            var obj = base.GetContainerForItemOverride();
            if (obj is ComboBoxItem comboBoxItem)
            {
                comboBoxItem.PreviewMouseLeftButtonDown += ComboBoxItemPreviewMouseLeftButtonDown;
                comboBoxItem.KeyDown += ComboBoxItemKeyDown;
            }

            return obj;
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            base.ClearContainerForItemOverride(element, item);
            if (element is ComboBoxItem comboBoxItem)
            {
                comboBoxItem.PreviewMouseLeftButtonDown -= ComboBoxItemPreviewMouseLeftButtonDown;
                comboBoxItem.KeyDown -= ComboBoxItemKeyDown;
            }

        }

        private void ComboBoxItemKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) RaiseSelectionChanged(sender);
        }

        /// <summary>
        /// The preview event fires before the click changes the selection. RaiseSelectionChanged
        /// therefore acts only when the item clicked was already selected.
        /// </summary>
        private void ComboBoxItemPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseSelectionChanged(sender);
        }

        private void RaiseSelectionChanged(object item)
        {
            if (!IsEnabled || IsReadOnly) return;
            // Re-raises SelectionChanged with SelectedItem as both the removed and the added item,
            // so handlers also see a re-pick of the current item. This happens only when the
            // container is selected and UndefinedValueService.GetValueDefined returns false for
            // this control.
            if (item is ComboBoxItem comboBoxItem && comboBoxItem.IsSelected && !UndefinedValueService.GetValueDefined(this)) OnSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEvent, new List<object> { SelectedItem }, new List<object> { SelectedItem }));
        }

        /// <summary>
        /// Any exception from the base focus handling is swallowed here, so it does not leave this
        /// method.
        /// </summary>
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            try
            {
                base.OnIsKeyboardFocusWithinChanged(e);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Two properties drive extra work here. A change of SelectedItem refreshes the placeholder
        /// flag and, in restricted mode, validates the new selection's display text. A change of
        /// IsEditable refocuses the edit box if the drop-down is open and then sets up or clears
        /// the validation binding.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == SelectedItemProperty)
            {
                CalculateShowMissingValue();
                if (IsCustomTextValidation) ValidateCustomText();
            }
            else if (e.Property == IsEditableProperty)
            {
                if ((bool)e.NewValue)
                {
                    if (IsDropDownOpen) EditTextBox.Focus();
                }

                // Becoming non-editable always clears the binding. Becoming editable sets it up
                // only if AllowCustomText is false.
                SetCustomTextValidation((bool)e.NewValue);
            }
        }

        /// <summary>
        /// The binding is dropped when the control leaves the tree. Nothing here recreates it when
        /// the control loads again.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            SetCustomTextValidation(false);
        }

        public object MissingValue
        {
            get => GetValue(MissingValueProperty);
            set => SetValue(MissingValueProperty, value);
        }

        public DataTemplate MissingValueTemplate
        {
            get => (DataTemplate)GetValue(MissingValueTemplateProperty);
            set => SetValue(MissingValueTemplateProperty, value);
        }

        public bool IsShowingMissingValue
        {
            get => (bool)GetValue(IsShowingMissingValueProperty);
            private set => SetValue(IsShowingMissingValuePropertyKey, value);
        }

        /// <summary>
        /// Example: with MissingValue "None" and SelectedItem null, the flag is true. Selecting any
        /// item, or setting MissingValue to null, makes it false.
        /// </summary>
        private void CalculateShowMissingValue()
        {
            IsShowingMissingValue = MissingValue != null && SelectedItem == null;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // A disabled or read-only control returns before base.OnKeyDown, so the key gets no
            // default ComboBox handling either.
            if (!IsEnabled || IsReadOnly) return;
            if (e.Key == Key.Escape || e.Key == Key.Return)
            {
                if (IsEditable)
                {
                    // Passing true pulls Text back from the source (UpdateTarget) and passing
                    // false pushes it (UpdateSource). Escape, or Return raised by the edit box
                    // itself, pulls. Return raised from any other element, such as an item,
                    // pushes. The edit box text is then fully selected.
                    UpdateTextProperty(e.Key == Key.Escape || Equals(e.OriginalSource, editTextBox));
                    editTextBox?.SelectAll();
                }
            }
            else if (IsEditable && ImmediatePopup)
            {
                IsDropDownOpen = true;
            }

            base.OnKeyDown(e);
        }

        

        /// <summary>
        /// Este método é chamado antes de inserir algum texto no Editable TextBox do Component.
        /// É no text box editavel onde se pode digitar. Para alterar apenas é selecionar algum item.
        /// 
        /// O método verifica se a propriedade AllowCustomText é false. Se for, calcula o texto de
        /// entrada usando o texto atual do Editable TextBox e o caractere que está sendo inserido.
        /// Em seguida, verifica se existe um item na ComboBox que começa com o texto de entrada. 
        /// Se não houver, o evento é marcado como manipulado para impedir a inserção do texto.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Only the text before the caret plus the new characters is tested. Example: with
            // items "Brazil" and "Bolivia", the text "Br" and the caret at 2, typing "a" gives
            // "BRA", which matches "BRAZIL", so the input goes through. Typing "x" gives "BRX",
            // which matches nothing, so the input is marked handled and dropped.
            if (IsCustomTextValidation)
            {
                var inputText = GetInputCustomText();
                e.Handled = !ExistsItemByStartsWith(inputText + e.Text);
            }

            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Responsável por atualizar o texto de uma ComboBox com base no destino do comando.
        /// 
        /// O método recebe um parâmetro booleano target, que indica o destino do comando. 
        /// Se for True, o método atualiza o destino do comando através do método UpdateTarget da BindingExpressionBase. 
        /// Caso contrário, o método atualiza a origem do comando através do método UpdateSource da BindingExpressionBase.
        /// O método tenta obter a expressão de ligação do TextProperty da ComboBox. 
        /// Se a expressão de ligação existir, o método chama UpdateTarget ou UpdateSource, conforme necessário. 
        /// Em seguida, o método tenta obter a MultiBindingExpression do TextProperty. 
        /// Se MultiBindingExpression existir, o método nova vez chama UpdateTarget ou UpdateSource, conforme necessário. 
        /// Essa funcionalidade pode ser usada para atualizar o texto exibido em uma ComboBox, com base em eventos do usuário ou outros fatores.
        /// </summary>
        /// <param name="target"></param>
        protected void UpdateTextProperty(bool target)
        {
            // GetBindingExpression returns null when Text carries a MultiBinding. In the usual
            // case only one of the two branches below acts, and with no binding at all the method
            // does nothing.
            var exp = BindingOperations.GetBindingExpression(this, TextProperty);
            if (exp != null)
            {
                if (target) exp.UpdateTarget();
                else exp.UpdateSource();
            }

            var multiExp = BindingOperations.GetMultiBindingExpression(this, TextProperty);
            if (multiExp != null)
            {
                if (target) multiExp.UpdateTarget();
                else multiExp.UpdateSource();
            }
        }

        /// <summary>
        /// When editable, incoming focus is moved into the template's edit box so typing goes
        /// straight to it.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (!e.Handled)
            {
                if (IsEditable)
                {
                    editTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Returns the text left of the caret. Example: text "Brazil" with the caret at 3 gives
        /// "Bra". Text after the caret is ignored.
        /// </summary>
        private string GetInputCustomText()
        {
            return editTextBox.Text.Substring(0, editTextBox.CaretIndex);
        }

        /// <summary>
        /// In restricted mode, three keys are handled here instead of by the text box. Space is
        /// checked the same way as typed text, Delete only selects everything, and Backspace steps
        /// back one character by selection rather than deleting.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (IsCustomTextValidation)
            {
                switch (e.Key)
                {
                    case Key.Space:
                        var inputText = GetInputCustomText();
                        e.Handled = !ExistsItemByStartsWith(inputText + " ");
                        break;

                    case Key.Delete:
                        SelectAllEditableText();
                        e.Handled = true;
                        break;

                    // Handled so the text box never deletes a character. The next typed character
                    // replaces the selection made by ShiftCaretIndexAndSelectEditableText.
                    case Key.Back:
                        ShiftCaretIndexAndSelectEditableText();
                        e.Handled = true;
                        break;
                }
            }

            base.OnPreviewKeyDown(e);
        }

        private void SelectAllEditableText()
        {
            editTextBox.SelectAll();
        }

        private void ShiftCaretIndexAndSelectEditableText()
        {
            if (editTextBox.CaretIndex == 0) return;

            editTextBox.CaretIndex--;
            // Example: with text "Brazil" and the caret at 3, the caret moves to 2 and "azil" (4
            // characters, from index 2 to the end) is selected.
            editTextBox.Select(editTextBox.CaretIndex, editTextBox.Text.Length - editTextBox.CaretIndex);
        }

        /// <summary>
        /// Restricted mode is on only when the control is editable and custom text is disallowed.
        /// It gates the key filtering, the validation binding and ValidateCustomText.
        /// </summary>
        private bool IsCustomTextValidation => IsEditable && !AllowCustomText;

        private bool ExistsItemByStartsWith(string text)
        {
            foreach (var it in Items)
            {
                var display = ComboBoxItemDisplayText(it);
                // Case-insensitive prefix test by upper-casing both sides. Items with null or
                // empty display text never match, and an empty text matches the first item whose
                // display text is not empty.
                if (!string.IsNullOrEmpty(display) && display.ToUpper().StartsWith(text.ToUpper())) return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the Content of a ComboBoxItem, otherwise the item's own ToString. A null item or
        /// null content yields null.
        /// </summary>
        private string ComboBoxItemDisplayText(object item)
        {
            if (!(item is ComboBoxItem boxItem)) return item?.ToString();
            var content = boxItem.Content;
            return content?.ToString();
        }

        /// <summary>
        /// Validates the display text of SelectedItem, falling back to SelectedValue when no item
        /// is selected.
        /// </summary>
        private void ValidateCustomText()
        {
            var content = SelectedItem ?? SelectedValue;
            ValidateCustomText(ComboBoxItemDisplayText(content));
        }

        /// <summary>
        /// The rule runs only when the text differs from the last recorded value. Repeated calls
        /// with the same text, such as on each focus loss, do not validate again.
        /// </summary>
        private void ValidateCustomText(string text)
        {
            if (!IsCustomTextValidation || !NeedValidation) return;

            var useValid = !Equals(CustomTextValidation, text);
            CustomTextValidation = text;

            if (useValid)
            {
                // Runs the binding's validation rules without pushing anything to the Dummy
                // source. A failing rule attaches its error to this control.
                bindingExpCustomText?.ValidateWithoutUpdate();
            }
        }

        private void SetCustomTextValidation(bool validation)
        {
            if (IsCustomTextValidation && validation)
            {
                // Each call builds a fresh source, rule and binding. SetBinding replaces any
                // binding already on CustomTextValidationProperty.
                var dummy = new Dummy();
                // Created inactive and switched on only after SetBinding returns. Any validation
                // run while the binding attaches returns a valid result.
                var txtValidation = new ComboBoxTextValidate(this) { ValidationActive = false };
                var binding = new Binding("Text")
                {
                    Source = dummy,
                    Mode = BindingMode.OneWayToSource,
                    ValidationRules = { txtValidation },
                    UpdateSourceTrigger = UpdateSourceTrigger.Explicit
                };

                bindingExpCustomText = BindingOperations.SetBinding(this, CustomTextValidationProperty, binding);
                txtValidation.ValidationActive = true;
            }
            else
            {
                BindingOperations.ClearBinding(this, CustomTextValidationProperty);
                bindingExpCustomText = null;
            }
        }

        /// <summary>
        /// Example: with a first container 24 units tall and MaxDropDownItems 5, MaxDropDownHeight
        /// becomes 120. If index 0 has no container yet, or its height is 0, the value stays
        /// unchanged.
        /// </summary>
        private void CalculateDropDownHeight()
        {
            if (ItemContainerGenerator.ContainerFromIndex(0) is UIElement child)
            {
                if (child.RenderSize.Height > 0)
                    MaxDropDownHeight = child.RenderSize.Height * MaxDropDownItems;
            }
        }
    }

    /// <summary>
    /// Validation rule that accepts CustomTextValidation only when it equals an item's display
    /// text, or when the rule is inactive or the control has no Items collection.
    /// </summary>
    internal class ComboBoxTextValidate : ValidationRule
    {
        private readonly ComboBox comboBox;

        public ComboBoxTextValidate(ComboBox comboBox)
        {
            this.comboBox = comboBox;
        }

        public bool ValidationActive { get; set; }

        /// <summary>
        /// The value passed in is ignored; the combo box's current CustomTextValidation is checked
        /// instead. The match is exact and case-sensitive, unlike the upper-cased prefix check used
        /// while typing. Example: "Brazil" passes against an item "Brazil", but "brazil" fails.
        /// </summary>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (ValidationActive && comboBox?.Items != null)
            {
                foreach (var it in comboBox.Items)
                {
                    var content = it is ComboBoxItem item ? item.Content?.ToString() : it.ToString();
                    if (Equals(content, comboBox.CustomTextValidation)) return ValidationResult.ValidResult;
                }

                // The message quotes the rejected text, and it becomes the validation error shown
                // on the control.
                return new ValidationResult(false, $"The input value '{comboBox.CustomTextValidation}' is not allowed.");
            }

            return ValidationResult.ValidResult;
        }
    }

    /// <summary>
    /// Subclass that only registers four dependency properties for a popup action: a command, its
    /// parameter, content and a button style. It adds no behaviour of its own.
    /// </summary>
    public class ComboboxWithPopupAction : ComboBox
    {
        public ICommand PopupActionCommand { get => (ICommand)GetValue(PopupActionCommandProperty); set => SetValue(PopupActionCommandProperty, value); }

        public static readonly DependencyProperty PopupActionCommandProperty = DependencyProperty.Register("PopupActionCommand", typeof(ICommand), typeof(ComboboxWithPopupAction), new PropertyMetadata(null));

        public object PopupActionCommandParameter { get => GetValue(PopupActionCommandParameterProperty); set => SetValue(PopupActionCommandParameterProperty, value); }

        public static readonly DependencyProperty PopupActionCommandParameterProperty = DependencyProperty.Register("PopupActionCommandParameter", typeof(object), typeof(ComboboxWithPopupAction), new PropertyMetadata(null));

        public object PopupActionContent { get => GetValue(PopupActionContentProperty); set => SetValue(PopupActionContentProperty, value); }

        public static readonly DependencyProperty PopupActionContentProperty = DependencyProperty.Register("PopupActionContent", typeof(object), typeof(ComboboxWithPopupAction), new PropertyMetadata(null));

        public Style PopupActionButtonStyle { get => (Style)GetValue(PopupActionButtonStyleProperty); set => SetValue(PopupActionButtonStyleProperty, value); }

        public static readonly DependencyProperty PopupActionButtonStyleProperty = DependencyProperty.Register("PopupActionButtonStyle", typeof(Style), typeof(ComboboxWithPopupAction), new PropertyMetadata(null));
    }
}
