/*
 * Detects incoming design changes and turns them into a view model for the collaboration panel,
 * exported as an IPullAction under a fixed contract name. The constructor resolves its services
 * once from the composition service. Pull cancels change previews, runs detection with a fresh
 * UserActionsData, and returns null, a changes view model or a no-changes view model. Callers set
 * MessageViewModels before calling Pull.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.CollaborationPanel.Business.ViewModels;
using Melnotro.CollaborationPanel.Common;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Interfaces;

namespace Melnotro.CollaborationPanel.Business.PullActions
{
    /// <summary>
    /// The export contract string repeats ContractName, which Name also returns, so the three must
    /// stay identical.
    /// </summary>
    [Export("7538ABC0-6AA8-4513-BEC6-0044B7A03325_5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2", typeof(IPullAction))]
    internal class HarnessPullAction : IPullAction
    {
        private readonly IUserActionsService userActionsService;
        private readonly IComponentCompositionService compositionService;
        private readonly IProjectManagerService projectManagerService;
        private readonly IChangeIndicationService changeIndicationService;
        private readonly IErrorHandlingService errorHandlingService;

        /// <summary>
        /// Contract name that should be equal for 
        /// export and import services.
        /// Should be unique.
        /// </summary>
        public const string ContractName = "7538ABC0-6AA8-4513-BEC6-0044B7A03325_5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2";

        /// <summary>
        /// Constructor with imports.
        /// </summary>
        [ImportingConstructor]
        public HarnessPullAction(IComponentCompositionService compositionService)
        {
            // The composition service is stored as well as used here because Pull passes it on to
            // McadPcbPullChangesViewModel.
            this.compositionService = compositionService;
            this.userActionsService = compositionService.Resolve<IUserActionsService>();
            this.projectManagerService = compositionService.Resolve<IProjectManagerService>();
            this.changeIndicationService = compositionService.Resolve<IChangeIndicationService>();
            this.errorHandlingService = compositionService.Resolve<IErrorHandlingService>();
        }

        public string Name
        {
            get { return ContractName; }
        }

        public PullChangesViewModel Pull()
        {
            // Previews are cancelled before detection, so this happens even when Pull later
            // returns null.
            changeIndicationService.CancelAllChangePreviews();
            // This one instance goes first to detection and then to the view model, so both work
            // on the same user actions data.
            var userActionsData = new UserActionsData();

            bool hasErrors, isInitialPull, resolutionUpdateRequired;

            var pullModel = userActionsService.DetectIncomingDesignChanges(userActionsData, out hasErrors, out isInitialPull, out resolutionUpdateRequired);

            // A null result on a non-initial pull clears the error log and yields null. A null
            // result on an initial pull falls through to the no-changes model instead.
            if (pullModel == null && !isInitialPull)
            {
                errorHandlingService.ClearLog();
                return null;
            }

            // Only a non-empty result builds the changes model, and it receives the
            // MessageViewModels set at this moment. For example, an empty list with isInitialPull
            // false returns NoChangesPullChangesViewModel(false).
            if (pullModel != null && pullModel.Any())
            {
                var result = new McadPcbPullChangesViewModel(pullModel, userActionsData, compositionService)
                                 {
                                     MessageViewModels = this.MessageViewModels
                                 };
                return result;
            }

            return new NoChangesPullChangesViewModel(isInitialPull);
        }

        public IEnumerable<MessageViewModel> MessageViewModels { get; set; }
    }
}
