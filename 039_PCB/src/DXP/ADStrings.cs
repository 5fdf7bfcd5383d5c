/*
 * Holds a growable list of strings for the host, reached through fixed dispatch IDs. Items can be
 * added, counted, read by index and found by exact value. Service queries succeed for "Strings" as
 * well as for every name the base class accepts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Melnotro;
using System.ComponentModel;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ADStrings : SupportService, IStrings
    {
        private IList<string> data = new List<string>();

        //IStrings

        [DispId(660)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetCount() 
        {
            return data.Count;
        }

        [DispId(661)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetItem(int argIndex)
        {
            // An index outside 0 to Count-1 makes the list throw ArgumentOutOfRangeException.
            return data[argIndex];
        }

        [DispId(662)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int IndexOf(string argValue) 
        {
            for (int i = 0; i < data.Count; i++)
            {
                string v = data[i];
                // string.Equals compares ordinally and is case-sensitive, and the first match wins
                // when values repeat; a null argValue throws instead of returning -1.
                if (argValue.Equals(v))
                    return i;
            }
            return -1;
        }

        [DispId(663)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Add(string argStr) 
        {
            data.Add(argStr);
            // The new item's index is returned: on an empty list Count becomes 1, so this returns
            // 0.
            return data.Count - 1;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) ||
                    argServiceName == "Strings");
        }
    }
}
