using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Board design of the hosting application (ECAD or MCAD side).
    /// </summary>
    public interface IBoardDesignService
    {
        /// <summary>
        /// Components of the host design whose company component id parameter (named
        /// ccidParameterName) is one of the given ids, grouped by that id.
        /// </summary>
        IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(IEnumerable<string> ccids, string ccidParameterName);

        /// <summary>The design data of the host's active board (null without one).</summary>
        IDesignData GetDesignData(DesignDataConfiguration configuration, Settings.Caching.ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null);

        /// <summary>The design data of the given project's board (null when the host has none open).</summary>
        IDesignData GetDesignDataForProject(ProjectData project, Settings.Caching.ServerSettingsLazyCache serverSettingsCache, bool forceModelsUpdate, UiProgressData progressData = null);

        /// <summary>Applies the changes (detected against boardData, the incoming design) to the project's board.</summary>
        void ApplyChangesToProject(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, Settings.Caching.ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null);
    }
}
