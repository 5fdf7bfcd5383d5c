using System;
using System.Collections.Generic;

namespace Melnotro.ActiveManufacturing.Dfm
{
    /// <summary>
    /// DFM report.
    /// </summary>
    public interface IAmfDfmReport
    {
        /// <summary>
        /// Fabrication profile the design was checked against.
        /// </summary>
        Guid FabricationProfileId { get; }

        /// <summary>
        /// Whether the check passed; Violations lists the rules that failed.
        /// </summary>
        bool IsPassed { get; }

        IReadOnlyList<IAmfDfmRuleViolation> Violations { get; }
    }

    /// <summary>
    /// DFM report item, which represents single DFM rule violation.
    /// </summary>
    public interface IAmfDfmRuleViolation
    {
        string Name { get; }

        string Description { get; }

        string LayerName { get; }

        /// <summary>
        /// Typed as object because rules compare values of differing types.
        /// </summary>
        object TargetValue { get; }

        object ActualValue { get; }
    }
}
