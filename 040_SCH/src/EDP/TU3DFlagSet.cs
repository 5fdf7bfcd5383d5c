/*
 * Set of TU3DFlag values based on HashSet, built empty, from listed flags with duplicates dropped,
 * or from an existing HashSet.
 */
using EDP;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TU3DFlagSet : HashSet<TU3DFlag>
    {
        public TU3DFlagSet(params TU3DFlag[] values) {
            for(int i = 0; i < values.Length; i++) Add(values[i]);
        }

        public TU3DFlagSet() { }
        public TU3DFlagSet(HashSet<TU3DFlag> set) : base(set) {}
    }
}
