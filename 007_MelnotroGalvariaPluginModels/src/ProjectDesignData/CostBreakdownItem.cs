/*
 * Pairs a cost type with its amount; both are fixed by the constructor and have only getters, so
 * an item never changes after creation.
 */
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class CostBreakdownItem : ICostBreakdownItem
    {
        public CostBreakdownItem(CostBreakdownType costType, double value)
        {
            CostType = costType;
            Value = value;
        }

        /// <summary>
        /// Identifier type of the cost.
        /// </summary>
        public CostBreakdownType CostType { get; }

        /// <summary>
        /// Cost amount.
        /// </summary>
        public double Value { get; }
    }
}
