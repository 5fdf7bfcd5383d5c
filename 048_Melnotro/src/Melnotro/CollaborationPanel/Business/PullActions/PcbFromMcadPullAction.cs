/*
 * Exported as an IPullAction under its own contract name, this pull action detects incoming design
 * changes and returns a view model describing them. Services are resolved from the composition
 * service in the constructor. Each Pull cancels active change previews, detects changes with a new
 * UserActionsData and picks one of three outcomes from the result and the initial-pull flag.
 * MessageViewModels must be set before Pull to reach the returned model.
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
    /// This contract string has to equal ContractName; Name returns that same constant.
    /// </summary>
    [Export("7D7C039B-205B-4271-8FF5-312D955E0514_5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2", typeof(IPullAction))]
    internal class PcbFromMcadPullAction : IPullAction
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
        public const string ContractName = "7D7C039B-205B-4271-8FF5-312D955E0514_5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2";

        /// <summary>
        /// Constructor with imports.
        /// </summary>
        [ImportingConstructor]
        public PcbFromMcadPullAction(IComponentCompositionService compositionService)
        {
            // Kept because Pull hands the composition service to the changes view model.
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
            // Change previews are cleared first, on every outcome of Pull.
            changeIndicationService.CancelAllChangePreviews();
            // Shared between detection and the resulting view model.
            var userActionsData = new UserActionsData();

            bool hasErrors, isInitialPull, resolutionUpdateRequired;

            var pullModel = userActionsService.DetectIncomingDesignChanges(userActionsData, out hasErrors, out isInitialPull, out resolutionUpdateRequired);

            // No model outside an initial pull means there is nothing to show. The error log is
            // cleared and null is returned, so callers must handle null.
            if (pullModel == null && !isInitialPull)
            {
                errorHandlingService.ClearLog();
                return null;
            }

            // A non-empty model produces McadPcbPullChangesViewModel carrying the current
            // MessageViewModels.
            if (pullModel != null && pullModel.Any())
            {
                var result = new McadPcbPullChangesViewModel(pullModel, userActionsData, compositionService)
                                 {
                                     MessageViewModels = this.MessageViewModels
                                 };
                return result;
            }

            // This is reached for an empty model, or for a null model on an initial pull. For
            // example, null with isInitialPull true gives NoChangesPullChangesViewModel(true).
            return new NoChangesPullChangesViewModel(isInitialPull);
        }

        public IEnumerable<MessageViewModel> MessageViewModels { get; set; }
    }
}
