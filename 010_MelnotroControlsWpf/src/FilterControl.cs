/*
 * Shows a filter button whose caption counts how many filter items have a selected value, and
 * exposes a read-only IsFilterOpened flag. Changes to Text, to FilterItems, to the collection's
 * contents or to any item's selection all go through UpdateData, which rebuilds ButtonCaption and
 * then recalculates IsFilterOpened. Keyboard focus inside PopupPlacementTrarget reaches
 * IsConnectedAreaFocused through a push binding, which is replaced whenever that target changes.
 * The template popup named "PopupFilter" is repositioned when the host window moves or
 * UpdateFilterPositionCommand runs. The window subscription is made in OnApplyTemplate, so it
 * needs the template applied and the control already inside a Window.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Melnotro.Controls.Wpf.PushBinding;

namespace Melnotro.Controls.Wpf
{
    public class FilterControl : ContentControl
    {
        /// <summary>
        /// Read-only key, so only the control can write the caption. Its default is "Filter" until
        /// UpdateData runs for the first time.
        /// </summary>
        public static readonly DependencyPropertyKey ButtonCaptionPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(ButtonCaption), typeof(string), typeof(FilterControl), new PropertyMetadata($"Filter"));
        
        public static readonly DependencyProperty ButtonCaptionProperty = ButtonCaptionPropertyKey.DependencyProperty;

        /// <summary>
        /// Base caption text. Changing it calls UpdateData, so the selected-item count suffix is
        /// added to the new text.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(FilterControl),
            new PropertyMetadata($"Filter", TextPropertyChangedCallback));

        /// <summary>
        /// Assigned in OnInitialized for each instance, so the template or the host can bind to it
        /// and ask for the popup to be repositioned.
        /// </summary>
        public static readonly DependencyProperty UpdateFilterPositionCommandProperty = DependencyProperty.Register(
            nameof(UpdateFilterPositionCommand), typeof(ICommand), typeof(FilterControl), new PropertyMetadata(default(ICommand)));

        public static readonly DependencyProperty PopupMaxHeightProperty = DependencyProperty.Register(
            nameof(PopupMaxHeight), typeof(double), typeof(FilterControl), new PropertyMetadata(default(double)));

        /// <summary>
        /// Element whose IsKeyboardFocusWithin is pushed into IsConnectedAreaFocused. Setting it
        /// removes the previous element's push bindings first.
        /// </summary>
        public static readonly DependencyProperty PopupPlacementTrargetProperty = DependencyProperty.Register(
            nameof(PopupPlacementTrarget), typeof(FrameworkElement), typeof(FilterControl), new PropertyMetadata(default(FrameworkElement), PopupTargetPropertyChangedCallback));

        /// <summary>
        /// Setting a new collection subscribes to each item's SelectedValuesChanged and to the
        /// collection's CollectionChanged, then refreshes the caption.
        /// </summary>
        public static readonly DependencyProperty FilterItemsProperty = DependencyProperty.Register(
            nameof(FilterItems), typeof(ObservableCollection<FieldFilterItem>), typeof(FilterControl), new PropertyMetadata(default(ObservableCollection<FieldFilterItem>), FilterItemsChangedCallback));
        
        /// <summary>
        /// This flag, IsFocusedFilterPopup and IsConnectedAreaFocused are all inputs of
        /// IsFilterOpened, and each recalculates it when it changes.
        /// </summary>
        public static readonly DependencyProperty IsFilterEnabledProperty = DependencyProperty.Register(
            nameof(IsFilterEnabled), typeof(bool), typeof(FilterControl), new PropertyMetadata(default(bool), RecalculateIsFilterOpenedCallback));

        public static readonly DependencyProperty IsFocusedFilterPopupProperty = DependencyProperty.Register(
            nameof(IsFocusedFilterPopup), typeof(bool), typeof(FilterControl), new PropertyMetadata(default(bool), RecalculateIsFilterOpenedCallback));

        public static readonly DependencyProperty IsConnectedAreaFocusedProperty = DependencyProperty.Register(
            nameof(IsConnectedAreaFocused), typeof(bool), typeof(FilterControl), new PropertyMetadata(default(bool), RecalculateIsFilterOpenedCallback));

        /// <summary>
        /// Written only by RecalculateIsFilterOpened through this key.
        /// </summary>
        public static readonly DependencyPropertyKey IsFilterOpenedPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(IsFilterOpened), typeof(bool), typeof(FilterControl), new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty IsFilterOpenedProperty =
            IsFilterOpenedPropertyKey.DependencyProperty;

        private const string FilterButtonName = "Filter";
        /// <summary>
        /// Template part name looked up by GetPopup.
        /// </summary>
        private const string PopupName = "PopupFilter";
        /// <summary>
        /// Kept so the bindings on the previous placement target can be cleared when the target
        /// changes.
        /// </summary>
        private PushBindingCollection pushBindingCollection;
        /// <summary>
        /// Window currently subscribed to, kept so its LocationChanged handler can be removed
        /// before subscribing again.
        /// </summary>
        private Window window;

        private static void TextPropertyChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            (obj as FilterControl)?.UpdateData();
        }

        private static void RecalculateIsFilterOpenedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            (obj as FilterControl)?.RecalculateIsFilterOpened();
        }

        private static void FilterItemsChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            var control = obj as FilterControl;
            var items = arg.NewValue as ObservableCollection<FieldFilterItem>;
            // A null collection returns before UpdateData, so the caption and IsFilterOpened keep
            // their previous values until something else triggers a refresh.
            if (control is null || items is null) return;
            foreach (var filterItem in items)
            {
                // Each existing item is hooked so that selection changes update the count in the
                // caption.
                filterItem.SelectedValuesChanged += control.OnSelectedValuesChanged;
            }

            // Items added to the collection later are hooked up in ValueOnCollectionChanged.
            items.CollectionChanged += control.ValueOnCollectionChanged;
            control.UpdateData();
        }

        private static void PopupTargetPropertyChangedCallback(DependencyObject obj,
            DependencyPropertyChangedEventArgs arg)
        {
            var control = obj as FilterControl;
            var element = arg.NewValue as FrameworkElement;
            if (control is null) return;

            // Runs before the null check, so clearing the target also stops the old element from
            // pushing focus.
            control.pushBindingCollection?.ClearBindings();
            if (element is null) return;
            control.pushBindingCollection = new PushBindingCollection(element)
            {
                new PushBinding.PushBinding()
                {
                    // Pushes the element's IsKeyboardFocusWithin into this control's
                    // IsConnectedAreaFocused, two-way and with a Delay of 5.
                    TargetProperty = nameof(IsKeyboardFocusWithin),
                    Path = new PropertyPath(IsConnectedAreaFocusedProperty),
                    Source = control,
                    Mode = BindingMode.TwoWay,
                    Delay = 5
                }
            };

            // Attaches the collection to the element so that the binding becomes active.
            PushBindingManager.SetPushBindings(element, control.pushBindingCollection);
        }

        public string Text
        {
            get => (string) GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string ButtonCaption
        {
            get => (string) GetValue(ButtonCaptionProperty);
            private set => SetValue(ButtonCaptionPropertyKey, value);
        }

        public ICommand UpdateFilterPositionCommand
        {
            get => (ICommand) GetValue(UpdateFilterPositionCommandProperty);
            set => SetValue(UpdateFilterPositionCommandProperty, value);
        }

        public ObservableCollection<FieldFilterItem> FilterItems
        {
            get => (ObservableCollection<FieldFilterItem>) GetValue(FilterItemsProperty);
            set => SetValue(FilterItemsProperty, value);
        }

        public FrameworkElement PopupPlacementTrarget
        {
            get => (FrameworkElement) GetValue(PopupPlacementTrargetProperty);
            set => SetValue(PopupPlacementTrargetProperty, value);
        }

        public double PopupMaxHeight
        {
            get => (double) GetValue(PopupMaxHeightProperty);
            set => SetValue(PopupMaxHeightProperty, value);
        }

        public bool IsConnectedAreaFocused
        {
            get => (bool) GetValue(IsConnectedAreaFocusedProperty);
            set => SetValue(IsConnectedAreaFocusedProperty, value);
        }

        public bool IsFocusedFilterPopup
        {
            get => (bool) GetValue(IsFocusedFilterPopupProperty);
            set => SetValue(IsFocusedFilterPopupProperty, value);
        }

        public bool IsFilterEnabled
        {
            get => (bool) GetValue(IsFilterEnabledProperty);
            set => SetValue(IsFilterEnabledProperty, value);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Each execution ignores its parameter and calls UpdatePopupPosition.
            UpdateFilterPositionCommand = new RelayCommand<object>(_ => UpdatePopupPosition());
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The popup exists only once the template is applied, so the window subscription is
            // made here.
            TrackWindowLocationChange();
        }

        private Popup GetPopup()
        {
            return GetTemplateChild(PopupName) as Popup;
        }

        public void UpdatePopupPosition()
        {
            var popup = GetPopup();
            // Does nothing when the popup is missing, not yet initialized or closed.
            if (popup is null || !popup.IsInitialized || !popup.IsOpen) return;

            // Calls Popup's non-public instance method UpdatePosition through reflection, which
            // makes an open popup recompute its placement against its target.
            var method = typeof(Popup).GetMethod("UpdatePosition",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            method.Invoke(popup, null);
        }

        public bool IsFilterOpened
        {
            get => (bool) GetValue(IsFilterOpenedProperty);
        }

        private void RecalculateIsFilterOpened()
        {
            // Example: enabled, popup not focused, connected area focused and 2 items gives true.
            // A null or empty FilterItems always gives false.
            bool isFilterOpened = IsFilterEnabled &&
                                   (IsFocusedFilterPopup || IsConnectedAreaFocused) &&
                                   (FilterItems?.Any() ?? false);
            SetValue(IsFilterOpenedPropertyKey, isFilterOpened);
        }

        private void OnSelectedValuesChanged(object sender, EventArgs eventArgs)
        {
            UpdateData();
        }

        private void ValueOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs arg)
        {
            if (arg.NewItems != null)
            {
                // Only added items are subscribed here. Every change, including removals, still
                // ends in UpdateData.
                foreach (var filterItem in arg.NewItems.OfType<FieldFilterItem>())
                {
                    filterItem.SelectedValuesChanged += OnSelectedValuesChanged;
                }
            }

            UpdateData();
        }

        private void UpdateData()
        {
            // selectedCount is null when FilterItems is null, and a null count compared with > 0
            // is false, so the caption is then just Text.
            var selectedCount = FilterItems?.Count(f => f.AnySelectedFilterValue);
            // Example: Text "Filter" with 3 items, 2 of which have a selected value, gives "Filter
            // (2)". Zero selected gives "Filter".
            ButtonCaption = selectedCount > 0 ? $"{Text} ({selectedCount})" : Text;
            RecalculateIsFilterOpened();
        }

        private void WindowOnLocationChanged(object sender, EventArgs eventArgs)
        {
            UpdatePopupPosition();
        }

        private void TrackWindowLocationChange()
        {
            // Unsubscribing first keeps a repeated template application from adding a second
            // handler.
            if (window is not null)
                window.LocationChanged -= WindowOnLocationChanged;

            var popup = GetPopup();
            if (popup is null)
                return;

            // Null when the popup is not hosted in a Window, in which case nothing is tracked.
            window = Window.GetWindow(popup);
            if (window is null)
                return;

            window.LocationChanged += WindowOnLocationChanged;
        }
    }
}
