/*
 * A HashSet of TBOMType that can be built from listed values, from nothing, or from another set;
 * repeated values collapse to one entry.
 */
using EDP;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TBOMTypeSet : HashSet<TBOMType>
    {
        public TBOMTypeSet(params TBOMType[] values) {
            for(int i = 0; i < values.Length; i++) Add(values[i]);
        }

        public TBOMTypeSet() { }
        public TBOMTypeSet(HashSet<TBOMType> set) : base(set) {}
    }
}
