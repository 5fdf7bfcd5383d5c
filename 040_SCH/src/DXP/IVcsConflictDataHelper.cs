/*
 * Gets and sets our and their file modification kinds on one conflict record. Each setter converts
 * TFileModificationKind to int and each getter casts the integer back. Both sides therefore
 * round-trip through the same numeric values, with no range check.
 */
namespace DXP;

public static class IVcsConflictDataHelper
{
    extension(IVcsConflictData vcsconflictdataIntf)
    {
        public TFileModificationKind GetOurFileModification()
        {
            return (TFileModificationKind)vcsconflictdataIntf.Internal_GetOurFileModification();
        }

        public void SetOurFileModification(TFileModificationKind argValue)
        {
            var i = (int)argValue;
            vcsconflictdataIntf.SetOurFileModification(i);
        }

        public TFileModificationKind GetTheirFileModification()
        {
            return (TFileModificationKind)vcsconflictdataIntf.Internal_GetTheirFileModification();
        }

        public void SetTheirFileModification(TFileModificationKind argValue)
        {
            var i = (int)argValue;
            vcsconflictdataIntf.SetTheirFileModification(i);
        }
    }
}
