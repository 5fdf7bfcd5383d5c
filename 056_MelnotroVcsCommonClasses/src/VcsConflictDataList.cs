/*
 * Keeps an ordered list of conflict entries for COM clients, who can add existing entries, create
 * and append new ones, read by index, count, delete and clear. Indexes follow List semantics, so
 * later positions shift down by one after Delete.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

using DXP;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class VcsConflictDataList : SupportService, IVcsConflictDataList
    {
        [DispId(6522)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Add(object argConflictData)
        {
            // An argument that does not implement IVcsConflictData becomes null yet is still
            // added, so the count grows and Internal_Get returns null at that index.
            list.Add(argConflictData as IVcsConflictData);
        }

        [DispId(6527)]
        public void Clear()
        {
            list.Clear();
        }

        [DispId(6528)]
        public void Delete(int argIndex)
        {
            list.RemoveAt(argIndex);
        }

        [DispId(6525)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_Get(int argIndex)
        {
            return list[argIndex];
        }

        [DispId(6518)]
        public int GetCount()
        {
            return list.Count;
        }

        [DispId(6520)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_AddNew(string argFilePath, int argOurModification, int argTheirModification)
        {
            // Returns the new entry so the caller can set its ancestor, our and their paths
            // afterwards.
            VcsConflictData d = new VcsConflictData(argFilePath, (TFileModificationKind)argOurModification,
                (TFileModificationKind)argTheirModification);
            list.Add(d);

            return d;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "VcsConflictDataList";
        }

        List<IVcsConflictData> list = new List<IVcsConflictData>();
    }
}
