using System;
using System.Collections.Generic;
using Melnotro.CollaborationPanel.Common;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;

namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    /// <summary>
    /// One message of the project's collaboration history; IsMyMessage picks the template of the current
    /// user's own messages. The change applications made for the message's revision are (re)read with
    /// ReloadApplications, through the loader the creator hands in.
    /// </summary>
    public class MessageViewModel : BaseViewModel
    {
        private readonly Func<Message, IList<ChangeApplication>> loadApplications;
        private IList<ChangeApplication> applications = new List<ChangeApplication>();

        public MessageViewModel(Message message, bool isMyMessage, Func<Message, IList<ChangeApplication>> loadApplications = null)
        {
            Message = message;
            IsMyMessage = isMyMessage;
            this.loadApplications = loadApplications;
        }

        public Message Message { get; }

        public bool IsMyMessage { get; }

        public IList<ChangeApplication> Applications
        {
            get => applications;
            private set { applications = value; OnPropertyChanged(nameof(Applications)); }
        }

        public void ReloadApplications()
        {
            if (loadApplications != null)
            {
                Applications = loadApplications(Message) ?? new List<ChangeApplication>();
            }
        }
    }
}
