/*
 * Declares project pull and push commands, an IncomingChanges event with string data and a
 * RaiseChanged method that takes a string.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts.UI
{
    public interface ICollaborationCommandsService
    {
        void PullNewProject();

        void PushCurrentProject(string comment);

        /// <summary>
        /// Marked Obsolete, so each use raises a build warning that carries the message.
        /// </summary>
        [Obsolete("We must call UpdateAsync() instead")]
        void PullChangesForCurrentProject();

        event EventHandler<string> IncomingChanges;

        void RaiseChanged(string change);
    }
}
