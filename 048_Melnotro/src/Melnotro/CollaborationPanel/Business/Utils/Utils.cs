// Host helpers the panel calls as Utils.* from its Business namespaces (the class name hides DXP.Utils and
// EDP.Utils there, so what the panel needs of DXP.Utils is handed on): the host's version-control manager
// and sending a command to a host module.
using DXP;

namespace Melnotro.CollaborationPanel.Business
{
    public static class Utils
    {
        /// <summary>
        /// The host's version-control manager: the "VersionControl" server module; null without a host
        /// or when the module is not loaded.
        /// </summary>
        public static IVcsManager VcsManager =>
            GlobalVars.Client == null ? null : IClientHelper.GetServerModuleByName(GlobalVars.Client, "VersionControl") as IVcsManager;

        public static void MessageRouterSendCommandToModule(string argProcess, ref string argParameters, IServerDocumentView argDocumentView)
        {
            DXP.Utils.MessageRouterSendCommandToModule(argProcess, ref argParameters, argDocumentView);
        }
    }
}

namespace Melnotro.CollaborationPanel.Vcs
{
    using System.Collections.Generic;
    using DXP;

    /// <summary>Version-control helpers over the host's manager.</summary>
    public static class Extenstions
    {
        /// <summary>Factory of the file-name lists the host's VCS projects take.</summary>
        public static IVcsFileNamesFactory GetVcsFileNamesFactory(IVcsManager vcsManager)
        {
            return vcsManager.GetVcsFileNamesFactory();
        }

        /// <summary>A file-name list holding the given files; null when the factory gives no list.</summary>
        public static IVcsFileNames CreateFromFileNames(this IVcsFileNamesFactory factory, IEnumerable<string> fileNames)
        {
            var list = factory.GetEmptyList();
            if (list == null)
                return null;
            foreach (var fileName in fileNames)
                list.Add(fileName);
            return list;
        }
    }
}
