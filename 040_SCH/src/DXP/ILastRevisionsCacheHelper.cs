/*
 * Typed front for the last revisions cache. Entries are added or updated, looked up by file path,
 * and a callback is set under an integer id. Typed arguments are widened to object and the lookup
 * result is narrowed back to ILastRevisionsInfo, or null.
 */
namespace DXP;

public static class ILastRevisionsCacheHelper
{
    extension(ILastRevisionsCache lastrevisionscacheIntf)
    {
        public void AddOrUpdate(ILastRevisionsInfo argRevisionInfo)
        {
            object i = argRevisionInfo;
            lastrevisionscacheIntf.AddOrUpdate(i);
        }

        public ILastRevisionsInfo? Find(string argFilePath)
        {
            return lastrevisionscacheIntf.Internal_Find(argFilePath) as ILastRevisionsInfo;
        }

        public void SetCallback(int argCallbackId, ILastRevisionsCacheCallback argCallback)
        {
            object i = argCallback;
            lastrevisionscacheIntf.SetCallback(argCallbackId, i);
        }
    }
}
