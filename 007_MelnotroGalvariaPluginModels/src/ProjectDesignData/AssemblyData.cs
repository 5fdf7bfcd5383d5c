/*
 * Holds placement totals for the assembly as plain settable ints, zero by default, with no checks.
 */
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using PCB;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class AssemblyData : IAssemblyData
    {
        public int TotalPlacements {get; set;}
        public int ThroughHolePlacements {get; set;}
        public int PlacementSides {get; set;}
    }
}
