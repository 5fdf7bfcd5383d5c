/*
 * Names the unit systems, each tagged with a UnitResources display-name key; values are implicit,
 * 0 to 2 by declaration order, so reordering changes them.
 */
using Melnotro.Data.Dimensional.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    public enum UnitSystem
    {
        [LDescription(typeof(UnitResources), "DimensionalUnits_UnitSystems_SI_DisplayName")]
        SI,
        [LDescription(typeof(UnitResources), "DimensionalUnits_UnitSystems_Imperial_DisplayName")]
        Imperial,
        [LDescription(typeof(UnitResources), "DimensionalUnits_UnitSystems_Metric_DisplayName")]
        Metric,
    }
}
