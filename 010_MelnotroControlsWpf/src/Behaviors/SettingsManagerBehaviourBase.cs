/*
 * Stores and restores named layout values of a WPF element or content element through a settings
 * manager chosen by ViewName and ModuleName. Attaching, or setting any of the three dependency
 * properties, calls Init. Init proceeds once the element is attached, both names and the element's
 * Name are non-empty, and it has not already run. It then gets the manager, hooks the element's
 * closing or unloading event and asks the subclass to load its settings; a Window waits for Loaded
 * first. Each LoadSetting call may apply a stored value and keeps a getter, and on detaching
 * SaveSettings writes every getter's current value back and saves the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Melnotro.Controls.Wpf.Settings;
using DevExpress.Mvvm.UI.Interactivity;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public abstract class SettingsManagerBehaviourBase<T> : Behavior<T> where T : DependencyObject, IFrameworkInputElement
    {
        /// <summary>
        /// A change to any of the three properties reruns Init, so they can be set before or after
        /// the behavior is attached.
        /// </summary>
        public static readonly DependencyProperty ModuleNameProperty = DependencyProperty.Register("ModuleName",
            typeof(string), typeof(SettingsManagerBehaviourBase<T>),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None,
                DependencyPropertyChangedCallback));

        public static readonly DependencyProperty ViewNameProperty = DependencyProperty.Register("ViewName",
            typeof(string), typeof(SettingsManagerBehaviourBase<T>),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None,
                DependencyPropertyChangedCallback));

        public static readonly DependencyProperty ParametersToSaveProperty = DependencyProperty.Register(
            "ParametersToSave", typeof(FrameworkElementParametersToSave), typeof(SettingsManagerBehaviourBase<T>),
            new FrameworkPropertyMetadata(FrameworkElementParametersToSave.HeightAndWidth,
                FrameworkPropertyMetadataOptions.None, DependencyPropertyChangedCallback));

        /// <summary>
        /// Maps each loaded setting to a getter that reads the element's value at save time;
        /// LoadSetting fills it and SaveSettings reads it.
        /// </summary>
        private readonly Dictionary<ISetting, Func<object>> trackedSettings = new Dictionary<ISetting, Func<object>>();

        private ISettingsManager settingsManager;

        /// <summary>
        /// True once Init has got a manager and hooked the element; it stops Init from running
        /// twice and lets OnDetaching save only after Init has succeeded.
        /// </summary>
        private bool isAttached;

        protected T ThisElement => AssociatedObject;

        public string ModuleName
        {
            get => (string)GetValue(ModuleNameProperty);
            set => SetValue(ModuleNameProperty, value);
        }

        public string ViewName
        {
            get => (string)GetValue(ViewNameProperty);
            set => SetValue(ViewNameProperty, value);
        }

        public FrameworkElementParametersToSave ParametersToSave
        {
            get => (FrameworkElementParametersToSave)GetValue(ParametersToSaveProperty);
            set => SetValue(ParametersToSaveProperty, value);
        }

        protected override void OnAttached()
        {
            Init();
        }

        protected override void OnDetaching()
        {
            // Skips saving when Init never completed, for example when the element had no Name.
            if (settingsManager != null && isAttached)
            {
                SaveSettings();
                isAttached = false;
            }
        }

        private static void DependencyPropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var behaviour = dependencyObject as SettingsManagerBehaviourBase<T>;
            behaviour?.Init();
        }

        private void Init()
        {
            // All conditions must hold at once; subclasses also use the element Name to build
            // setting names.
            if (isAttached == false && ThisElement != null && !string.IsNullOrEmpty(ViewName)
                && !string.IsNullOrEmpty(ModuleName) && !string.IsNullOrEmpty(ThisElement.Name))
            {
                settingsManager = SettingsService.SettingsFactory.GetSettingsManager(ViewName, ModuleName);
                PreInitElement();
                isAttached = true;
            }
        }

        protected void LoadSetting<R>(string settingName, Action<R> setParameterValue, Func<object> getParameterValue)
        {
            // The stored value is applied only when the setting reports NeedsSaving false;
            // otherwise the element keeps its current value. Add throws if an equal setting is
            // already tracked.
            var setting = settingsManager.GetOrCreateSetting(settingName, default(R));
            if (setting.NeedsSaving == false)
            {
                setParameterValue((R)setting.SettingValue);
            }

            trackedSettings.Add(setting, getParameterValue);
        }

        private void SaveSettings()
        {
            foreach (var itemKeyValuePair in trackedSettings)
            {
                // Each getter is read now, so the saved value is the element's state at detach
                // time, such as a column's ActualWidth.
                itemKeyValuePair.Key.SettingValue = itemKeyValuePair.Value();
            }

            settingsManager.SaveSettings();
        }

        protected abstract void LoadExistingSettings();

        /// <summary>
        /// Unhooks first, then detaches the behavior so that the settings are saved in OnDetaching.
        /// </summary>
        private void ThisElement_Unloaded(object sender, RoutedEventArgs e)
        {
            UnSubscribeEvents();
            Detach();
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            UnSubscribeEvents();
            Detach();
        }

        private void PreInitElement()
        {
            // A Window hooks its events and loads its settings only after Loaded; any other
            // element does both at once.
            if (ThisElement is Window window)
            {
                window.Loaded += WindowLoaded;
            }
            else
            {
                SubscribeEvents();
                LoadExistingSettings();
            }
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            SubscribeEvents();
            LoadExistingSettings();
        }

        private void SubscribeEvents()
        {
            // Window derives from FrameworkElement, so the else-if gives a window only Closing;
            // FrameworkContentElement is a separate hierarchy and needs its own check.
            if (ThisElement is Window window)
            {
                window.Closing += OnWindowClosing;
            }
            else if (ThisElement is FrameworkElement element)
            {
                element.Unloaded += ThisElement_Unloaded;
            }

            if (ThisElement is FrameworkContentElement contentElement)
            {
                contentElement.Unloaded += ThisElement_Unloaded;
            }
        }

        private void UnSubscribeEvents()
        {
            if (ThisElement is Window window)
            {
                window.Closing -= OnWindowClosing;
                window.Loaded -= WindowLoaded;
            }
            else if (ThisElement is FrameworkElement element)
            {
                element.Unloaded -= ThisElement_Unloaded;
            }

            if (ThisElement is FrameworkContentElement contentElement)
            {
                contentElement.Unloaded -= ThisElement_Unloaded;
            }
        }
    }
}
