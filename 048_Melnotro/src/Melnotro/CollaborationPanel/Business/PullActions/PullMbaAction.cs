/*
 * Exported as an IPullAction, this pull action detects incoming design changes and builds the
 * panel's view model from them. It also preloads the affected multiboard objects into the
 * multiboard indication service's cache. Services come from the composition service in the
 * constructor. Pull cancels previews, runs detection with a fresh UserActionsData, and chooses
 * null, a changes model or a no-changes model. Only the changes path touches the multiboard cache,
 * first clearing it and then loading each selected object.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.CollaborationPanel.Business.ViewModels;
using Melnotro.CollaborationPanel.Common;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;

namespace Melnotro.CollaborationPanel.Business.PullActions
{
    /// <summary>
    /// The export contract equals ContractName, which Name returns; change both together.
    /// </summary>
    [Export("2CE7B757-2BCF-4382-A2A0-FA8BFE982214_5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2", typeof(IPullAction))]
    internal class PullMbaAction : IPullAction
    {
        private readonly IUserActionsService userActionsService;
        private readonly IComponentCompositionService compositionService;
        private readonly IProjectManagerService projectManagerService;
        private readonly IChangeIndicationService changeIndicationService;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly IMultiboardIndicationService mbaIndicationService;

        /// <summary>
        /// Contract name that should be equal for 
        /// export and import services.
        /// Should be unique.
        /// </summary>
        public const string ContractName = "2CE7B757-2BCF-4382-A2A0-FA8BFE982214_5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2";

        /// <summary>
        /// Constructor with imports.
        /// </summary>
        [ImportingConstructor]
        public PullMbaAction(IComponentCompositionService compositionService)
        {
            this.compositionService = compositionService;
            this.userActionsService = compositionService.Resolve<IUserActionsService>();
            this.projectManagerService = compositionService.Resolve<IProjectManagerService>();
            this.changeIndicationService = compositionService.Resolve<IChangeIndicationService>();
            this.errorHandlingService = compositionService.Resolve<IErrorHandlingService>();
            // TryResolve is used for this service alone, and every call on it below goes through
            // ?. so a null service skips caching.
            this.mbaIndicationService = compositionService.TryResolve<IMultiboardIndicationService>();
        }

        public string Name
        {
            get { return ContractName; }
        }

        public PullChangesViewModel Pull()
        {
            changeIndicationService.CancelAllChangePreviews();
            var userActionsData = new UserActionsData();

            bool hasErrors, isInitialPull, resolutionUpdateRequired;

            // The same UserActionsData goes to detection and then to the view model.
            var pullModel = userActionsService.DetectIncomingDesignChanges(userActionsData, out hasErrors, out isInitialPull, out resolutionUpdateRequired);

            // Without a model on a non-initial pull, the error log is cleared and null returned;
            // the multiboard cache is left untouched.
            if (pullModel == null && !isInitialPull)
            {
                errorHandlingService.ClearLog();
                return null;
            }

            // Only this non-empty path builds the changes view model and refreshes the multiboard
            // cache.
            if (pullModel != null && pullModel.Any())
            {
                var result = new McadPcbPullChangesViewModel(pullModel, userActionsData, compositionService)
                {
                    MessageViewModels = this.MessageViewModels
                };

                // Clearing before loading leaves the cache holding only objects from this pull.
                mbaIndicationService?.ClearCachedData();
                // Selects MbaPart moves (the detection's Updated), and MbaUnit updates, designator
                // changes and item revision or unit variant changes; other changes are not preloaded.
                var mbaObjectsForPreview = pullModel.SelectMany(x => x.Changes).Where(c => (c.ObjectType == DataChangeObjectType.MbaPart && c.ChangeType == DataChangeType.Updated)
                    || (c.ObjectType == DataChangeObjectType.MbaUnit && (c.ChangeType == DataChangeType.Update || c.ChangeType == DataChangeType.DesignatorChanged || c.ChangeType == DataChangeType.ItemRevisionOrUnitVariantChanged)));
                
                // The filtered sequence is deferred, so it is evaluated here, walking all changes
                // of every model entry. Each matching change's MbaObject is loaded into the cache.
                foreach (var change in mbaObjectsForPreview)
                {
                    IMbaObject mbaObject = change.MbaObject;
                    mbaIndicationService?.LoadPartToCache(mbaObject);
                }
                return result;
            }

            // Reached for an empty model, or a null one on an initial pull; no preloading happens
            // here.
            return new NoChangesPullChangesViewModel(isInitialPull);
        }

        public IEnumerable<MessageViewModel> MessageViewModels { get; set; }
    }
}
