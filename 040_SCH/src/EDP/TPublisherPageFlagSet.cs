/*
 * Set of TPublisherPageFlag values on HashSet; the params constructor adds each listed flag so
 * duplicates collapse, and another constructor copies an existing HashSet.
 */
using EDP;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TPublisherPageFlagSet : HashSet<TPublisherPageFlag>
    {
        public TPublisherPageFlagSet(params TPublisherPageFlag[] values) {
            for(int i = 0; i < values.Length; i++) Add(values[i]);
        }

        public TPublisherPageFlagSet() { }
        public TPublisherPageFlagSet(HashSet<TPublisherPageFlag> set) : base(set) {}
    }
}
