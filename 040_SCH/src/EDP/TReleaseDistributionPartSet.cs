/*
 * HashSet of TReleaseDistributionPart that can be filled from listed parts, left empty, or copied
 * from another HashSet; a part listed twice is stored once.
 */
using EDP;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TReleaseDistributionPartSet : HashSet<TReleaseDistributionPart>
    {
        public TReleaseDistributionPartSet(params TReleaseDistributionPart[] values) {
            for(int i = 0; i < values.Length; i++) Add(values[i]);
        }

        public TReleaseDistributionPartSet() { }
        public TReleaseDistributionPartSet(HashSet<TReleaseDistributionPart> set) : base(set) {}
    }
}
