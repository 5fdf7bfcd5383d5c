/*
 * Raises UserConnected with user data; Dispose is a plain member, not from IDisposable.
 */
using System;


namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public interface ILoginViewModel
    {
        event EventHandler<Server.UserData> UserConnected;

        void LoadData();

        bool UseCustomServer { get; set; }

        void Dispose();
    }
}
