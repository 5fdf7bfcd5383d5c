/*
 * An ordered, dispatch-exposed list of file name strings backed by a Collection<string>,
 * supporting append, insert, removal, indexed reads and index lookup; duplicates and nulls are
 * kept as given.
 */
using DXP;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Melnotro.Vcs.Common.Classes
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class VcsFileNames : SupportService, IVcsFileNames
    {
        private Collection<string> stringList = new Collection<string>();

        [DispId(1024)]
        public void Clear()
            => stringList.Clear();

        [DispId(1025)]
        public void Add(string fileName)
            => stringList.Add(fileName);

        [DispId(1026)]
        public void AddStrings(object fileNames)
            => AddStringsImpl(fileNames as IVcsFileNames);

        /// <summary>
        /// The count is read once before copying, so appending a list to itself with 3 items ends
        /// with 6 rather than looping forever. A null fileNames, such as a failed cast in
        /// AddStrings, makes GetCount throw.
        /// </summary>
        protected void AddStringsImpl(IVcsFileNames fileNames)
        {
            int count = fileNames.GetCount(), i = 0;
            while (i < count)
                stringList.Add(fileNames.GetItems(i++));
        }

        /// <summary>
        /// value is used only as the insertion position, which must lie from 0 to Count or Insert
        /// throws; nothing per item is stored.
        /// </summary>
        [DispId(1027)]
        public void AddValue(string fileName, int value)
            => stringList.Insert(value, fileName);

        [DispId(1028)]
        public void Delete(int index)
            => stringList.RemoveAt(index);

        [DispId(1029)]
        public int GetCount()
            => stringList.Count;

        [DispId(1030)]
        public string GetItems(int index)
            => stringList[index];

        [DispId(1031)]
        public int GetValues(int index)
            => 0;

        [DispId(1032)]
        public int IndexOf(string fileName)
            => stringList.IndexOf(fileName);

        protected override bool SupportsServiceImpl(string argServiceName)
            => base.SupportsServiceImpl(argServiceName) || argServiceName == "VcsFileNames";
    }
}
