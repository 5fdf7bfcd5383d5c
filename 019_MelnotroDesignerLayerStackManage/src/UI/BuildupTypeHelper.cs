using System;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// Maps the build-up picked in the editor to the style stored with the master stack and back.
    /// Written for this build from its callers (ChangeBuildupCommand, EditorUI).
    /// </summary>
    internal static class BuildupTypeHelper
    {
        public static MasterStackStyle GetStyleFromBuildup(BuildupType buildup)
        {
            switch (buildup)
            {
                case BuildupType.Custom: return MasterStackStyle.Custom;
                case BuildupType.LayerPairs: return MasterStackStyle.Pairs;
                case BuildupType.InternalLayerPairs: return MasterStackStyle.InsidePairs;
                case BuildupType.BuildUp: return MasterStackStyle.Buildup;
                default: throw new Exception();
            }
        }

        public static BuildupType GetBuildupFromStyle(this MasterStackStyle style)
        {
            switch (style)
            {
                case MasterStackStyle.Custom: return BuildupType.Custom;
                case MasterStackStyle.Pairs: return BuildupType.LayerPairs;
                case MasterStackStyle.InsidePairs: return BuildupType.InternalLayerPairs;
                case MasterStackStyle.Buildup: return BuildupType.BuildUp;
                default: throw new Exception();
            }
        }
    }
}
