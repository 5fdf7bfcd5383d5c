/*
 * HashSet of TV6_Layer values, built from a list of values, from nothing, or as a copy of another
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
    /// Set of TV6_Layer values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TV6_LayerSet : HashSet<TV6_Layer>
    {
        public TV6_LayerSet(params TV6_Layer[] values)
        {
            // Duplicates collapse, so two equal layers count once.
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TV6_LayerSet() : base()
        {
        }
        public TV6_LayerSet(HashSet<TV6_Layer> set) : base(set)
        {
        }
    }
}
