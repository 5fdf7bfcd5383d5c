/*
 * Implements IRemoteActionsService by forwarding every call except IsActive to the shared
 * RemoteActionsServer.RemoteActions object and returning its result unchanged.
 */
using System.Collections.Generic;

namespace Melnotro.Mechatronic.Remoting
{
    public class RemoteActionsService : IRemoteActionsService
    {
        /// <summary>
        /// Answers true without asking RemoteActions, so a reply only shows that this service can
        /// be reached, unlike the gRPC IsActive, which forwards the call.
        /// </summary>
        public bool IsActive() => true;

        public bool Login(string serverName, string userName, string password)
        {
            // The credentials go straight to RemoteActions, and this class keeps no session state
            // of its own.
            return RemoteActionsServer.RemoteActions.Login(serverName, userName, password);
        }

        public bool InitialPull(string serverProjectName)
        {
            return RemoteActionsServer.RemoteActions.InitialPull(serverProjectName);
        }

        public List<string> Pull()
        {
            return RemoteActionsServer.RemoteActions.Pull();
        }

        public void Push(string commentText)
        {
            RemoteActionsServer.RemoteActions.Push(commentText);
        }

        public bool CloseCurrent()
        {
            return RemoteActionsServer.RemoteActions.CloseCurrent();
        }

        public void Logout()
        {
            RemoteActionsServer.RemoteActions.Logout();
        }

        public List<string> GetLastErrors()
        {
            return RemoteActionsServer.RemoteActions.GetLastErrors();
        }

        public bool ApplyChanges()
        {
            return RemoteActionsServer.RemoteActions.ApplyChanges();
        }

        public void EnableCopper()
        {
            RemoteActionsServer.RemoteActions.EnableCopper();
        }

        public void EnableVias()
        {
            RemoteActionsServer.RemoteActions.EnableVias();
        }
    }
}
