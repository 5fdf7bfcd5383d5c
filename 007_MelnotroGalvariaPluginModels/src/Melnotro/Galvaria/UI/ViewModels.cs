// Galvaria panel view models (Melnotro.Galvaria.UI, an assembly no part holds), written from the plug-in's
// calls: the module keeps one MainViewModel whose CurrentView is a NoDataViewModel or the focused project's
// IProjectViewModel (one per project container, built by the Bootstrapper); the repository opens the BOM
// issues dialog with a BomIssuesViewModel and asks for a new quote with a GetRapidQuoteMessage.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Infrastructure.Messaging.Interfaces;
using Melnotro.Controls.Wpf;
using Melnotro.Data.Dimensional.Internal;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Model.Validations;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.UI.Infrastructure.ViewModels;
using Melnotro.Galvaria.UI.Messages;

namespace Melnotro.Galvaria.UI.Infrastructure.ViewModels
{
    /// <summary>
    /// Base for the panel view models; derived classes route each property setter through Set, so
    /// bindings hear only real changes.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Writes the field and raises PropertyChanged with the calling property's name, but only
        /// when the default comparer sees a difference. The event fires after the write, so
        /// handlers read the new value. For arrays the comparer compares references, so assigning a
        /// new empty array over an old empty one still raises the event.
        /// </summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string? name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// PcbEventsListenerServerView calls UpdateConnectionState through this interface on every
    /// board notification it receives.
    /// </summary>
    public interface IProjectViewModel
    {
        IProjectInfo? ProjectInfo { get; }
        bool IsPcbDocumentActivated { get; set; }
        void SetProjectInfo(IProjectInfo projectInfo);
        void UpdateConnectionState();
        /// <summary>
        /// Takes another view model and acts on that one rather than on itself.
        /// </summary>
        void Initialize(IProjectViewModel projectViewModel);
    }
}

namespace Melnotro.Galvaria.UI.Messages
{
    /// <summary>
    /// Asks for a new quote; the ProjectViewModel handler starts RequestQuoteAsync without reading
    /// Sender.
    /// </summary>
    public class GetRapidQuoteMessage
    {
        public GetRapidQuoteMessage(IRepository sender)
        {
            Sender = sender;
        }

        public IRepository Sender { get; }
    }
}

namespace Melnotro.Galvaria.UI.ViewModels
{
    public class NoDataViewModel : ViewModelBase
    {
    }

    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts as a NoDataViewModel so the panel has content before any project is shown.
        /// </summary>
        private object currentView = new NoDataViewModel();

        public MainViewModel(PcbPrecisionService precisionService, IIntegrationService integrationService)
        {
            PrecisionService = precisionService;
            IntegrationService = integrationService;
        }

        public PcbPrecisionService PrecisionService { get; }

        public IIntegrationService IntegrationService { get; }

        public object CurrentView
        {
            get => currentView;
            private set => Set(ref currentView, value);
        }

        /// <summary>
        /// Null becomes a fresh NoDataViewModel. Because it is a new instance, it differs by
        /// reference from the old one, so PropertyChanged fires even when no data was already
        /// showing.
        /// </summary>
        public void SetCurrentView(object view) => CurrentView = view ?? new NoDataViewModel();
    }

    /// <summary>
    /// State of one project in the panel: its connection state, the last quote and violations and the
    /// submitted orders, all taken from the project's repository.
    /// </summary>
    public class ProjectViewModel : ViewModelBase, IProjectViewModel
    {
        private readonly IRepository repository;
        private readonly IMessenger messenger;
        private IProjectInfo? projectInfo;
        private bool isPcbDocumentActivated;
        private ConnectionState connectionState;
        private IRapidQuoteResponse? quote;
        private IViolationInfo[] violations = Array.Empty<IViolationInfo>();
        private ISubmittedOrder[] orders = Array.Empty<ISubmittedOrder>();

        public ProjectViewModel(IRepository repository, IMessenger messenger)
        {
            this.repository = repository;
            this.messenger = messenger;
            // The returned task is discarded, so whoever sends the message does not wait for the
            // quote to finish.
            messenger.Register<GetRapidQuoteMessage>(this, message => { _ = RequestQuoteAsync(); });
            QuoteCommand = new AsyncCommand(RequestQuoteAsync);
            SubmitOrderCommand = new AsyncCommand(SubmitOrderAsync);
            LoadOrdersCommand = new AsyncCommand(LoadOrdersAsync);
            // Does nothing when the parameter or its Action is null.
            ViolationActionCommand = new RelayCommand<IViolationInfo>(violation => violation?.Action?.Invoke());
            OpenOrderCommand = new RelayCommand<ISubmittedOrder>(repository.OpenOrderInfo);
        }

        /// <summary>
        /// The panel's jobs as the project's view binds them: rapid quote, submit order, list orders; and a
        /// violation's action and an order's checkout page.
        /// </summary>
        public AsyncCommand QuoteCommand { get; }

        public AsyncCommand SubmitOrderCommand { get; }

        public AsyncCommand LoadOrdersCommand { get; }

        public RelayCommand<IViolationInfo> ViolationActionCommand { get; }

        public RelayCommand<ISubmittedOrder> OpenOrderCommand { get; }

        public IProjectInfo? ProjectInfo { get => projectInfo; private set => Set(ref projectInfo, value); }

        public bool IsPcbDocumentActivated { get => isPcbDocumentActivated; set => Set(ref isPcbDocumentActivated, value); }

        public ConnectionState ConnectionState { get => connectionState; private set => Set(ref connectionState, value); }

        public IRapidQuoteResponse? Quote { get => quote; private set => Set(ref quote, value); }

        public IViolationInfo[] Violations { get => violations; private set => Set(ref violations, value); }

        public ISubmittedOrder[] Orders { get => orders; private set => Set(ref orders, value); }

        /// <summary>
        /// ProjectInfo is set first because UpdateConnectionState reads it.
        /// </summary>
        public void SetProjectInfo(IProjectInfo projectInfo)
        {
            ProjectInfo = projectInfo;
            UpdateConnectionState();
        }

        public void UpdateConnectionState() => ConnectionState = repository.GetConnectionState(ProjectInfo);

        /// <summary>
        /// Refreshes the passed view model's connection state, not this one's.
        /// </summary>
        public void Initialize(IProjectViewModel projectViewModel) => projectViewModel.UpdateConnectionState();

        /// <summary>
        /// Quotes the project, then checks it against the manufacturing limits and reports what failed.
        /// </summary>
        public async Task RequestQuoteAsync()
        {
            // Without a project nothing is requested, and the previous quote and violations stay
            // as they were.
            if (ProjectInfo == null) return;
            // Quote is replaced before violations are fetched, so for a moment the new quote sits
            // beside the previous violations.
            Quote = await repository.GetRapidQuote(ProjectInfo);
            var projectViolations = await repository.GetProjectViolations(ProjectInfo);
            // The order is quote violations, then project violations, then one BOM entry. A quote
            // with 2 violations, 1 project violation and HasBomViolations true give 4 entries,
            // while ReportViolations receives only the 1 and true.
            var all = (Quote?.Violations ?? Enumerable.Empty<IViolationInfo>()).Concat(projectViolations);
            if (Quote?.HasBomViolations == true)
                all = all.Append(repository.CreateBomViolation(ProjectInfo, messenger));
            Violations = all.ToArray();
            repository.ReportViolations(ProjectInfo, projectViolations, Quote?.HasBomViolations == true);
        }

        /// <summary>
        /// Orders are reloaded after the submit so the new order shows in the list.
        /// </summary>
        public async Task SubmitOrderAsync()
        {
            if (ProjectInfo == null) return;
            await repository.SubmitOrder(ProjectInfo);
            await LoadOrdersAsync();
        }

        public async Task LoadOrdersAsync()
        {
            if (ProjectInfo == null) return;
            Orders = await repository.LoadSubmittedOrdersInfo(ProjectInfo);
        }
    }

    /// <summary>
    /// Holds the repository and project for the BOM issues view; Url is computed on each read and
    /// raises no change notice.
    /// </summary>
    public class BomIssuesViewModel : ViewModelBase
    {
        public BomIssuesViewModel(IRepository repository, IProjectInfo? projectInfo)
        {
            Repository = repository;
            ProjectInfo = projectInfo;
        }

        public IRepository Repository { get; }

        public IProjectInfo? ProjectInfo { get; }

        public string Url => Repository.GetBomIssuesUrl(ProjectInfo);
    }
}
