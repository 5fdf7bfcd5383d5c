/*
 * Runs collaboration actions (pulling the current project, checking out a new one, pushing with a
 * comment) by executing commands on view models supplied through InitModels, and relays change
 * notifications to subscribers. Until InitModels is called, the actions do nothing because the
 * view model references are null. Each action is skipped while RelayCommandState.InProgress is
 * set.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using System;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.Services
{
    [Export(typeof(ICollaborationCommandsService))]
    internal class CollaborationCommandsService : ICollaborationCommandsService
    {
        [Import]
        private IComponentCompositionService compositionService = null;

        public event EventHandler<string> IncomingChanges;

        private IProjectService projectService = null;
        private PullViewModel pullVm = null;
        private PushViewModel pushVm = null;
        private NonPcbAssemblyViewModel nonPcbVm = null;

        public void InitModels(PullViewModel pullVm, PushViewModel pushVm, NonPcbAssemblyViewModel nonPcbVm)
        {
            this.pullVm = pullVm;
            this.pushVm = pushVm;
            this.nonPcbVm = nonPcbVm;
        }

        /// <summary>
        /// Resolves the project service on first use and caches it; a null result is resolved again
        /// on the next access.
        /// </summary>
        private IProjectService ProjectService
        {
            get
            {
                if (projectService == null)
                {
                    projectService = compositionService.Resolve<IProjectService>();
                }
                return projectService;
            }
        }

        public void PullChangesForCurrentProject()
        {
            if (RelayCommandState.InProgress || ProjectService.CurrentProject == null)
            {
                return;
            }
            pullVm?.ViewCommand.Execute(null);
        }

        public void PullNewProject()
        {
            // Unlike pull and push, this action does not require a current project.
            if (RelayCommandState.InProgress)
            {
                return;
            }
            nonPcbVm?.CheckoutCommand.Execute(null);
        }
        public void PushCurrentProject(string comment)
        {
            if (RelayCommandState.InProgress || ProjectService.CurrentProject == null)
            {
                return;
            }
            // The push comment becomes the command parameter.
            pushVm?.PostCommand.Execute(comment);
        }

        public void RaiseChanged(string change)
        {
            // Does nothing when there are no subscribers.
            IncomingChanges?.Invoke(this, change);
        }
    }
}
