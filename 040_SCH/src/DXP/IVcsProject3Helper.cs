/*
 * Lists a file's local revisions, casting the untyped result to IVcsRevisions, or null.
 */
namespace DXP;

public static class IVcsProject3Helper
{
    extension(IVcsProject3 vcsproject3Intf)
    {
        public IVcsRevisions? GetLocalRevisions(string argFileName)
        {
            return vcsproject3Intf.Internal_GetLocalRevisions(argFileName) as IVcsRevisions;
        }
    }
}
