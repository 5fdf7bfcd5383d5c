/*
 * HashSet of TManufacturingViaOption values, built from a list of values, from nothing, or as a
 * copy of another set.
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
    /// Set of TManufacturingViaOption values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TManufacturingViaOptionSet : HashSet<TManufacturingViaOption>
    {
        /// <summary>
        /// A call with no arguments binds to the parameterless constructor, not to this one.
        /// </summary>
        public TManufacturingViaOptionSet(params TManufacturingViaOption[] values)
        {
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TManufacturingViaOptionSet() : base()
        {
        }
        public TManufacturingViaOptionSet(HashSet<TManufacturingViaOption> set) : base(set)
        {
        }
    }
}
