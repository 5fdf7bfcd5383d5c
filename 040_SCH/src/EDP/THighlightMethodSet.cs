/*
 * Set of THighlightMethod values built on HashSet, so each method appears at most once; it can
 * start empty, from listed values, or from another HashSet.
 */
using EDP;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class THighlightMethodSet : HashSet<THighlightMethod>
    {
        public THighlightMethodSet(params THighlightMethod[] values) {
            for(int i = 0; i < values.Length; i++) Add(values[i]);
        }

        public THighlightMethodSet() { }
        public THighlightMethodSet(HashSet<THighlightMethod> set) : base(set) {}
    }
}
