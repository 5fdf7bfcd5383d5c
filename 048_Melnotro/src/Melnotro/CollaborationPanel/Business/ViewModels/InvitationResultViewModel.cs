/*
 * Immutable pair of an icon object and a message, both set once in the constructor, describing how
 * an invitation turned out.
 */
using Melnotro.Controls.Wpf.Dialogs;
using Melnotro.Sdk.DxpAppServer;

namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    internal class InvitationResultViewModel : ViewModelBase
    {
        public InvitationResultViewModel(object icon , string message)
        {
            this.Message = message;
            this.Icon = icon; 
        }


        public string Message { get; }

        public object Icon { get; }
    }
}
