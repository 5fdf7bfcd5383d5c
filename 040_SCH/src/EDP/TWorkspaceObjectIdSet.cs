/*
 * HashSet of TWorkspaceObjectId, so ids equal under the default comparer are kept once. Its
 * constructors take listed ids, no ids, or a copy of another HashSet.
 */
using EDP;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TWorkspaceObjectIdSet : HashSet<TWorkspaceObjectId>
    {
        public TWorkspaceObjectIdSet(params TWorkspaceObjectId[] values) {
            for(int i = 0; i < values.Length; i++) Add(values[i]);
        }

        public TWorkspaceObjectIdSet() { }
        public TWorkspaceObjectIdSet(HashSet<TWorkspaceObjectId> set) : base(set) {}
    }
}
