using DXP;

namespace Melnotro.Vcs.Common.Classes
{
    public static class VcsUtils
    {
        /// <summary>
        /// Returns true whenever the module is found, even if it does not implement the manager
        /// interface, in which case the out value is still null.
        /// </summary>
        public static bool GetVcsManager(ref IVcsManager vcsManager)
        {
            vcsManager = null;
            if (GlobalVars.Client != null)
            {
                var serverModule = IClientHelper.GetServerModuleByName(GlobalVars.Client, "VersionControl");
                if (serverModule != null)
                {
                    vcsManager = serverModule as IVcsManager;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Treats null and empty as equal; otherwise an ordinal, case-insensitive comparison, so
        /// "A" matches "a".
        /// </summary>
        public static bool SameText(string s1, string s2)
        {
            if (string.IsNullOrEmpty(s1))
            {
                return string.IsNullOrEmpty(s2);
            }

            return s1.Equals(s2, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Packs a status set into the mask the host reads, with the same member count as the
        /// project's status calls; no set gives an empty mask.
        /// </summary>
        public static ITransportSet ToTransportSet(TVCSStatusSet status)
        {
            return new TransportSet(SetHelper<TVCSStatus>.GetSetMask(status ?? new TVCSStatusSet(), 11));
        }
    }
}
