/*
 * Pairs a design spec item, the violator, with a DFM rule; both get-only properties are set once
 * by the constructor and never change.
 */
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;

namespace Melnotro.ActiveManufacturing.Dfm
{
    public class AmfDfmRuleViolation
    {
        public AmfDfmRuleViolation(IAmfDesignSpecItemBase violator, IAmfDfmRuleBase rule)
        {
            Violator = violator;
            Rule = rule;
        }

        public IAmfDesignSpecItemBase Violator { get; }
        public IAmfDfmRuleBase Rule { get; }
    }
}
