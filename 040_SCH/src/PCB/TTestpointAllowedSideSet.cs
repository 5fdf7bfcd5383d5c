/*
 * HashSet of TTestpointAllowedSide values, built from a list of values, from nothing, or as a copy
 * of another set.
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
    /// Set of TTestpointAllowedSide values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TTestpointAllowedSideSet : HashSet<TTestpointAllowedSide>
    {
        public TTestpointAllowedSideSet(params TTestpointAllowedSide[] values)
        {
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TTestpointAllowedSideSet() : base()
        {
        }
        /// <summary>
        /// Copies the elements, so the new set and the source change independently afterwards.
        /// </summary>
        public TTestpointAllowedSideSet(HashSet<TTestpointAllowedSide> set) : base(set)
        {
        }
    }
}
