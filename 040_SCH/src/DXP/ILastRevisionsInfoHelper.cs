/*
 * Reads the base, local and remote revisions and the VCS status from one revision info object,
 * casting each revision object to IVcsRevisionInfo or null.
 */
namespace DXP;

public static class ILastRevisionsInfoHelper
{
    extension(ILastRevisionsInfo lastrevisionsinfoIntf)
    {
        public IVcsRevisionInfo? GetBaseRevision()
        {
            return lastrevisionsinfoIntf.Internal_GetBaseRevision() as IVcsRevisionInfo;
        }

        public IVcsRevisionInfo? GetLocalRevision()
        {
            return lastrevisionsinfoIntf.Internal_GetLocalRevision() as IVcsRevisionInfo;
        }

        public IVcsRevisionInfo? GetRemoteRevision()
        {
            return lastrevisionsinfoIntf.Internal_GetRemoteRevision() as IVcsRevisionInfo;
        }

        public TVCSStatusSet GetVCSStatus()
        {
            // SetHelper turns the raw status value into a TVCSStatus set, with 15 passed as its
            // second argument, and the result is wrapped in a TVCSStatusSet.
            return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(lastrevisionsinfoIntf.Internal_GetVCSStatus(), 15));
        }
    }
}
