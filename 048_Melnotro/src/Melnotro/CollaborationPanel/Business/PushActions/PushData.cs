using System.Collections.Generic;

namespace Melnotro.CollaborationPanel.Business.PushActions
{
    /// <summary>
    /// What a push action (IPushAction) pushes: the project, its files and the comment, as the panel's post commits
    /// them (HomeViewModel.OnPostCommand).
    /// </summary>
    internal class PushData
    {
        public string ProjectGuid { get; set; }

        public IList<string> Files { get; set; }

        public string Comment { get; set; }
    }
}
