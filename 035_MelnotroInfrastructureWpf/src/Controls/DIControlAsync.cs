using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Validation;
using Melnotro.Infrastructure.Wpf.Validation;

namespace Melnotro.Infrastructure.Wpf.Controls
{
    /// <summary>
    /// Marks a property of a DI control that the control's container fills when it is still empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DependencyInjectionAttribute : Attribute
    {
    }

    /// <summary>
    /// A control that shows data from a source it reads asynchronously. Once loaded it takes its
    /// empty [DependencyInjection] properties (and Messenger) from the inherited Container,
    /// subscribes to the messenger and reads its source; each change of its environment reads it
    /// again when the dependencies are there. Validation gives the external target's result, and
    /// its errors are the control's INotifyDataErrorInfo errors.
    /// </summary>
    public abstract class DIControlAsync : Control, IValidableObject, INotifyDataErrorInfo
    {
        public static readonly DependencyProperty ContainerProperty = DependencyProperty.RegisterAttached("Container", typeof(IDIContainer), typeof(DIControlAsync),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, (d, e) => (d as DIControlAsync)?.OnEnvironmentChanged()));
        public static readonly DependencyProperty MessengerProperty = DependencyProperty.Register("Messenger", typeof(IMessenger), typeof(DIControlAsync), new PropertyMetadata(null, OnMessengerChanged));

        public static IDIContainer GetContainer(DependencyObject d) => (IDIContainer)d.GetValue(ContainerProperty);
        public static void SetContainer(DependencyObject d, IDIContainer value) => d.SetValue(ContainerProperty, value);

        protected DIControlAsync()
        {
            ValidationManager = new ValidationManager(this);
            ValidationManager.ValidationResultChanged += (s, e) => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(null));
            Loaded += (s, e) => { IsLoadedCore = true; SubscribeIfReady(); OnEnvironmentChanged(); };
            Unloaded += (s, e) => { IsLoadedCore = false; if (subscribed != null) { UnsubscribeMessenger(); subscribed = null; } };
        }

        private bool IsLoadedCore { get; set; }
        private IMessenger subscribed;

        public IDIContainer Container { get => GetContainer(this); set => SetContainer(this, value); }

        [DependencyInjection]
        public IMessenger Messenger { get => (IMessenger)GetValue(MessengerProperty); set => SetValue(MessengerProperty, value); }

        public ValidationManager ValidationManager { get; }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors => ValidationManager.HasErrors;

        private static void OnMessengerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DIControlAsync)d;
            if (control.subscribed != null)
            {
                control.subscribed.Unregister(control);
                control.subscribed = null;
            }
            control.SubscribeIfReady();
        }

        private void SubscribeIfReady()
        {
            if (IsLoadedCore && Messenger != null && subscribed == null)
            {
                subscribed = Messenger;
                SubscribeMessenger();
            }
        }

        /// <summary>
        /// Fills each empty [DependencyInjection] property that the container can resolve.
        /// </summary>
        private void InjectDependencies()
        {
            var container = Container;
            if (container == null)
                return;
            foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && p.IsDefined(typeof(DependencyInjectionAttribute), true)))
            {
                if (property.GetValue(this) == null && container.IsRegistered(property.PropertyType))
                    property.SetValue(this, container.Resolve(property.PropertyType));
            }
        }

        protected void OnEnvironmentChanged()
        {
            if (!IsLoadedCore)
                return;
            InjectDependencies();
            UpdateFromSource();
        }

        protected virtual bool CheckDependenciesSatisfiedCore() => true;

        protected virtual void SubscribeMessenger() { }

        protected virtual void UnsubscribeMessenger() { }

        protected virtual IValidationResult ExternalValidateCore() => null;

        protected virtual Task UpdateFromSourceCoreAsync() => Task.FromResult(0);

        public async void UpdateFromSource()
        {
            await UpdateFromSourceAsync();
        }

        /// <summary>
        /// Reads the source when every dependency is there; otherwise does nothing.
        /// </summary>
        public async Task UpdateFromSourceAsync()
        {
            if (!CheckDependenciesSatisfiedCore())
                return;
            await UpdateFromSourceCoreAsync();
        }

        /// <summary>
        /// Writes to the source (the description names the change) and reads the source again.
        /// </summary>
        protected async Task UpdateSourceAsync(string description, Func<Task> update)
        {
            await update();
            await UpdateFromSourceAsync();
        }

        public IValidationResult Validate() => ValidationManager.Validate();

        /// <summary>
        /// The messages of the last validation's errors for the property, one a line; null when it has none.
        /// </summary>
        public string GetError(string propertyName)
        {
            var errors = ValidationManager.ValidationResult?.GetErrorsForProperty(propertyName).Select(x => x.ToString()).ToList();
            return errors == null || errors.Count == 0 ? null : string.Join(Environment.NewLine, errors);
        }

        public IEnumerable GetErrors(string propertyName) => ValidationManager.ValidationResult?.GetErrorsForProperty(propertyName).ToList();

        bool IValidableObject.ShouldPropertyTriggerValidation(string propertyName) => true;

        IValidationResult IValidableObject.ValidateCore() => null;

        IValidationResult IValidableObject.ExternalValidateCore() => ExternalValidateCore();

        /// <summary>
        /// Without an external validation target there is nothing to validate.
        /// </summary>
        IValidationResult IValidableObject.GetOverallValidationResult()
            => ValidationManager.ExternalValidationTarget == null ? null : ExternalValidateCore();

        IDisposable IValidableObject.BeginValidationResultUpdateScope() => new EmptyScope();

        private sealed class EmptyScope : IDisposable
        {
            public void Dispose() { }
        }
    }
}
