/*
 * Holds placement totals by mounting kind and the component list; the class does not check that
 * the totals agree.
 */
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class PNPSpecsData : IPNPSpecsData
    {
        public int TotalPlacements { get; set; }
        public int TotalSMDPlacements { get; set; }
        public int TotalThroughHolePlacements { get; set; }
        public IEnumerable<IPNPComponentData> PnpCompoments { get; set; }
    }
}
