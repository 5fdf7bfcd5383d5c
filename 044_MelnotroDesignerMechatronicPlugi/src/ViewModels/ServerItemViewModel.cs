/*
 * Represents one server or workspace entry for a list, with its name, description, index, type,
 * online status and security flag fixed at construction. Executing SwitchToWS raises
 * SwitchToWorkspace with the item itself as argument, so a listener knows which entry was chosen.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    using System;
    using System.Windows.Input;
    using Melnotro.Designer.Mechatronic.Plugin.DataModel;
    using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
    using Melnotro.Designer.Mechatronic.Plugin.Server;
    using Melnotro.Designer.Mechatronic.UI2.ViewModels;

    public class ServerItemViewModel : ViewModelBase
    {
        private bool visibleInList;

        public ServerItemViewModel(
            string name,
            int index,
            string description,
            ServerType type,
            OnlineStatus status,
            bool issecure)
        {
            this.Name = name;
            this.Description = description;
            this.ServerType = type;
            this.OnlineStatus = status;
            this.WSIndex = index;
            this.IsSecure = issecure;

            // Only entries that are not Online show in the list, so an Online server gets
            // VisibleInList false. The value never changes because the status is fixed.
            this.visibleInList = status != OnlineStatus.Online;
            this.SwitchToWS = new SimpleCommand(this.SwitchToWSExecute);
        }

        public event EventHandler<ServerItemViewModel>? SwitchToWorkspace;

        public string Name { get; }

        public string Description { get; }

        public int WSIndex { get; }

        public ServerType ServerType { get; }

        public OnlineStatus OnlineStatus { get; }

        public bool VisibleInList => this.visibleInList;

        public bool IsSecure { get; }

        public ICommand SwitchToWS { get; }

        private void SwitchToWSExecute()
        {
            // Any exception thrown by a SwitchToWorkspace handler is caught and dropped, so
            // executing the command never throws to its caller.
            try
            {
                this.SwitchToWorkspace?.Invoke(this, this);
            }
            catch
            {
            }
        }
    }
}
