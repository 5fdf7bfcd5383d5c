/*
 * HashSet of TPackageCompareOption values, built from a list of values, from nothing, or as a copy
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
    /// Set of TPackageCompareOption values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TPackageCompareOptionSet : HashSet<TPackageCompareOption>
    {
        /// <summary>
        /// An explicit null array throws at values.Length; repeated values are stored once.
        /// </summary>
        public TPackageCompareOptionSet(params TPackageCompareOption[] values)
        {
            for (int i = 0; i < values.Length; ++i)
            {
                Add(values[i]);
            }
        }
        public TPackageCompareOptionSet() : base()
        {
        }
        public TPackageCompareOptionSet(HashSet<TPackageCompareOption> set) : base(set)
        {
        }
    }
}
