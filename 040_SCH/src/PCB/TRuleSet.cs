/*
 * HashSet of TRuleKind values, built from a list of values, from nothing, or as a copy of another
 * set.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using EDP;
using DXP;
using PCB;
namespace PCB
{
    /// <summary>
    /// Set of TRuleKind values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TRuleSet : HashSet<TRuleKind>
    {
        public TRuleSet(params TRuleKind[] values)
        {
            // Each value is added in order, and duplicates are ignored.
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TRuleSet() : base()
        {
        }
        public TRuleSet(HashSet<TRuleKind> set) : base(set)
        {
        }
    }
}
