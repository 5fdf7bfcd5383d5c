/*
 * HashSet of TKeepoutObj values, built from a list of values, from nothing, or as a copy of
 * another set.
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
    /// Set of TKeepoutObj values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TKeepoutRestrictionsSet : HashSet<TKeepoutObj>
    {
        public TKeepoutRestrictionsSet(params TKeepoutObj[] values)
        {
            // Duplicates collapse, so passing A, A and B leaves Count at 2.
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TKeepoutRestrictionsSet() : base()
        {
        }
        public TKeepoutRestrictionsSet(HashSet<TKeepoutObj> set) : base(set)
        {
        }
    }
}
