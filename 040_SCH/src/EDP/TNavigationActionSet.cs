/*
 * HashSet of TNavigationAction whose constructors take listed actions, nothing, or another
 * HashSet; an action added twice is stored once, so new TNavigationActionSet(a, a) holds one
 * element.
 */
using EDP;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TNavigationActionSet : HashSet<TNavigationAction>
    {
        public TNavigationActionSet(params TNavigationAction[] values) {
            for(int i = 0; i < values.Length; i++) Add(values[i]);
        }

        public TNavigationActionSet() { }
        public TNavigationActionSet(HashSet<TNavigationAction> set) : base(set) {}
    }
}
