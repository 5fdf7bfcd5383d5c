/*
 * Contract for pulling incoming changes: HomeViewModel resolves one by contract name, hands it its
 * message list, then calls Pull.
 */
using Melnotro.CollaborationPanel.Business.UI.DataModel;
using Melnotro.CollaborationPanel.Business.ViewModels;
using System.Collections.Generic;
namespace Melnotro.CollaborationPanel.Business.PullActions
{
    public interface IPullAction
    {
        string Name { get; }

        /// <summary>
        /// HomeViewModel treats a null result as nothing to review.
        /// </summary>
        PullChangesViewModel Pull();

        IEnumerable<MessageViewModel> MessageViewModels { get; set; }
    }
}
