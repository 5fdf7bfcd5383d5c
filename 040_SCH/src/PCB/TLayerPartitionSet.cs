/*
 * HashSet of TLayerPartition values, built from a list of values, from nothing, or as a copy of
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
    /// Set of TLayerPartition values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TLayerPartitionSet : HashSet<TLayerPartition>
    {
        public TLayerPartitionSet(params TLayerPartition[] values)
        {
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TLayerPartitionSet() : base()
        {
        }
        /// <summary>
        /// Copies the elements, so later changes to either set do not reach the other.
        /// </summary>
        public TLayerPartitionSet(HashSet<TLayerPartition> set) : base(set)
        {
        }
    }
}
