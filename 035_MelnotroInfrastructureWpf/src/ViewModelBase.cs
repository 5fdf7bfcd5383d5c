using System;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.UndoRedo;
using Melnotro.Infrastructure.Validation;
using Melnotro.Infrastructure.Wpf.Validation;

namespace Melnotro.Infrastructure.Wpf
{
    /// <summary>
    /// Base of the view models: the UI services it works with, initialization and disposal, loading
    /// its state from the source (during which writes back to the source are frozen) and validation.
    /// </summary>
    public abstract partial class ViewModelBase : ObservableObject, IViewModel, IValidableObject
    {
        private int updateFromSourceDepth;
        private int validationResultUpdateDepth;
        private IViewLayoutService layoutService;

        protected ViewModelBase() : this(null, null, null, null, null) { }

        protected ViewModelBase(IUIService uiservice, IMessenger messenger, IUndoRecorder undoRecorder)
            : this(uiservice, messenger, undoRecorder, null, null) { }

        protected ViewModelBase(IUIService uiservice, IMessenger messenger, IUndoRecorder undoRecorder, IViewModel parentViewModel, IDIContainer container)
        {
            UIService = uiservice;
            Messenger = messenger;
            UndoRecorder = undoRecorder;
            ParentViewModel = parentViewModel;
            Container = container;
            ValidationManager = new ValidationManager(this);
            ValidationManager.ValidationResultChanged += (s, e) =>
            {
                // Inside a result update scope the notification is raised once, when the scope ends.
                if (validationResultUpdateDepth == 0)
                    OnPropertyChanged(nameof(ValidationResult));
            };
            PropertyChanged += (s, e) => ValidationManager.OnPropertyChanged(e.PropertyName);
        }

        protected IUIService UIService { get; }
        protected IMessenger Messenger { get; }
        protected IUndoRecorder UndoRecorder { get; }
        protected IDIContainer Container { get; }

        public IViewModel ParentViewModel { get; }

        public bool IsInitialized { get; private set; }

        public bool IsDisposed { get; private set; }

        #region View identity and layout

        /// <summary>
        /// The view model's type name unless a subclass names it otherwise.
        /// </summary>
        public virtual string ViewId => GetType().Name;

        public string FullViewPath => ParentViewModel == null ? ViewId : ParentViewModel.FullViewPath + "/" + ViewId;

        public virtual string FullSettingsPath => FullViewPath;

        public IViewLayoutService LayoutService
        {
            get { return layoutService; }
            protected set
            {
                if (ReferenceEquals(layoutService, value))
                    return;
                layoutService = value;
                LayoutServiceChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged(nameof(LayoutService));
            }
        }

        public event EventHandler LayoutServiceChanged;

        #endregion

        #region Initialization and disposal

        /// <summary>
        /// Runs once; later calls do nothing.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
                return;
            LoadSettings();
            InitializeCore();
            IsInitialized = true;
        }

        /// <summary>
        /// Subscribes to the messenger and loads the state from the source.
        /// </summary>
        protected virtual void InitializeCore()
        {
            if (Messenger != null)
                SubscribeMessenger();
            using (NewUpdateFromSourceScope())
            {
                UpdateFromSourceCore(true);
            }
        }

        protected virtual void SubscribeMessenger() { }

        protected virtual void UnsubscribeMessenger() { }

        public void Dispose()
        {
            if (IsDisposed)
                return;
            IsDisposed = true;
            if (Messenger != null)
                UnsubscribeMessenger();
            DisposeCore();
        }

        protected virtual void DisposeCore() { }

        #endregion

        #region Source updates

        /// <summary>
        /// True while the state is being loaded from the source; setters must not write back then.
        /// </summary>
        protected bool FreezeSourceUpdate => updateFromSourceDepth > 0;

        /// <summary>
        /// Freezes source updates until disposed; scopes may nest.
        /// </summary>
        protected IDisposable NewUpdateFromSourceScope()
        {
            updateFromSourceDepth++;
            return new Scope(() => updateFromSourceDepth--);
        }

        /// <summary>
        /// Loads the state from the source again, then validates when auto validation is on.
        /// </summary>
        public virtual void UpdateFromSource()
        {
            using (NewUpdateFromSourceScope())
            {
                UpdateFromSourceCore(false);
                if (ValidationManager.AutoValidationEnabled)
                    Validate();
            }
        }

        protected virtual void UpdateFromSourceCore(bool initializing) { }

        /// <summary>
        /// Called after this view model wrote to the source; reloads from it when
        /// NeedResyncAfterSourceUpdate says so.
        /// </summary>
        protected virtual void OnAfterSourceUpdate()
        {
            if (NeedResyncAfterSourceUpdate())
                UpdateFromSource();
        }

        protected virtual bool NeedResyncAfterSourceUpdate() => true;

        #endregion

        #region Validation

        public ValidationManager ValidationManager { get; }

        public IValidationResult ValidationResult => ValidationManager.ValidationResult;

        public IValidationResult Validate() => ValidationManager.Validate();

        /// <summary>
        /// The validation result itself never starts a validation.
        /// </summary>
        public virtual bool ShouldPropertyTriggerValidation(string propertyName) => propertyName != nameof(ValidationResult);

        /// <summary>
        /// The view model's own rules; none unless a subclass adds them.
        /// </summary>
        public virtual IValidationResult ValidateCore() => null;

        /// <summary>
        /// The validator registered for this view model's type, if the container has a validator
        /// provider.
        /// </summary>
        public virtual IValidationResult ExternalValidateCore()
        {
            var provider = Container?.TryResolve<IValidatorProvider>();
            return provider?.GetValidatorFor(GetType(), this).Validate();
        }

        /// <summary>
        /// The annotations of the own and the external validation taken together.
        /// </summary>
        public IValidationResult GetOverallValidationResult()
        {
            var result = new Melnotro.Infrastructure.Validation.ValidationResult(this);
            foreach (var part in new[] { ValidateCore(), ExternalValidateCore() })
            {
                if (part == null)
                    continue;
                foreach (var annotation in part.Annotations)
                    result.Add(annotation);
            }
            return result;
        }

        public IDisposable BeginValidationResultUpdateScope()
        {
            var resultBefore = ValidationManager.ValidationResult;
            validationResultUpdateDepth++;
            return new Scope(() =>
            {
                validationResultUpdateDepth--;
                if (validationResultUpdateDepth == 0 && !ReferenceEquals(resultBefore, ValidationManager.ValidationResult))
                    OnPropertyChanged(nameof(ValidationResult));
            });
        }

        #endregion

        private sealed class Scope : IDisposable
        {
            private Action onDispose;

            public Scope(Action onDispose)
            {
                this.onDispose = onDispose;
            }

            public void Dispose()
            {
                onDispose?.Invoke();
                onDispose = null;
            }
        }
    }
}
