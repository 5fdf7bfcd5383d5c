/*
 * Builds and reads a list of conflict records. AddNew passes both modification kinds as integers
 * and casts the result to IVcsConflictData. Add widens an existing record to object. Get fetches
 * one record by index, or null if it is not an IVcsConflictData.
 */
namespace DXP;

public static class IVcsConflictDataListHelper
{
    extension(IVcsConflictDataList vcsconflictdatalistIntf)
    {
        public IVcsConflictData? AddNew(string argFilePath, TFileModificationKind argOurModification, TFileModificationKind argTheirModification)
        {
            var i = (int)argOurModification;
            var j = (int)argTheirModification;
            return vcsconflictdatalistIntf.Internal_AddNew(argFilePath, i, j) as IVcsConflictData;
        }

        public void Add(IVcsConflictData argConflictData)
        {
            object i = argConflictData;
            vcsconflictdatalistIntf.Add(i);
        }

        public IVcsConflictData? Get(int argIndex)
        {
            return vcsconflictdatalistIntf.Internal_Get(argIndex) as IVcsConflictData;
        }
    }
}
