/*
 * HashSet of TObjectId values, built from a list of values, from nothing, or as a copy of another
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
    /// Set of TObjectId values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TObjectSet : HashSet<TObjectId>
    {
        public TObjectSet(params TObjectId[] values)
        {
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TObjectSet() : base()
        {
        }
        /// <summary>
        /// A null set makes the base constructor throw ArgumentNullException.
        /// </summary>
        public TObjectSet(HashSet<TObjectId> set) : base(set)
        {
        }
    }
}
