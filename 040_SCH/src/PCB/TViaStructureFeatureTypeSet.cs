/*
 * HashSet of TViaStructureFeatureType values, built from a list of values, from nothing, or as a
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
    /// Set of TViaStructureFeatureType values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TViaStructureFeatureTypeSet : HashSet<TViaStructureFeatureType>
    {
        /// <summary>
        /// A call with no arguments binds to the parameterless constructor rather than this one.
        /// </summary>
        public TViaStructureFeatureTypeSet(params TViaStructureFeatureType[] values)
        {
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TViaStructureFeatureTypeSet() : base()
        {
        }
        public TViaStructureFeatureTypeSet(HashSet<TViaStructureFeatureType> set) : base(set)
        {
        }
    }
}
