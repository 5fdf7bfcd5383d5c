/*
 * A growable list of revision records exposed through dispatch. The object-typed Add and
 * Internal_GetItems serve dispatch callers, while the typed overloads serve .NET code; both reach
 * the same list.
 */
using DXP;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class VCSRevisions : SupportService, IVcsRevisions
    {
        private readonly List<IVcsRevisionInfo> items = new List<IVcsRevisionInfo>();

        /// <summary>
        /// The cast's static type selects the typed overload, so this does not call itself; an
        /// argument that is not an IVcsRevisionInfo becomes null and is still stored.
        /// </summary>
        [DispId(1163)]
        public void Add(object item)
            => Add(item as IVcsRevisionInfo);

        public void Add(IVcsRevisionInfo item)
            => items.Add(item);

        [DispId(1162)]
        public void Clear()
            => items.Clear();

        [DispId(1164)]
        public int GetCount()
            => items.Count;

        [DispId(1165)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetItems(int index)
            => GetItems(index);

        /// <summary>
        /// An index outside 0 to GetCount() minus one makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IVcsRevisionInfo GetItems(int index)
            => items[index];

        protected override bool SupportsServiceImpl(string argServiceName)
            => base.SupportsServiceImpl(argServiceName) || argServiceName == "VcsRevisions";
    }
}
