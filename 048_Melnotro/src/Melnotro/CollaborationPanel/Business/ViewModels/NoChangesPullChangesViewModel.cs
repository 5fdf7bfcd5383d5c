/*
 * Pull-changes view model for when there is nothing to pull: it records whether incoming design is
 * absent, and applying changes does nothing.
 */
namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    public class NoChangesPullChangesViewModel : PullChangesViewModel
    {
        public bool NoIncomingDesign { get; }

        public NoChangesPullChangesViewModel(bool noIncomingDesign)
        {
            NoIncomingDesign = noIncomingDesign;
        }

        protected override void OnApplyChanges()
        {
        }

    }
}
