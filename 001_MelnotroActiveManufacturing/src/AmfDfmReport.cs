namespace Melnotro.ActiveManufacturing
{
    using System;
    using System.Collections.Generic;

    using Melnotro.ActiveManufacturing.Dfm;

    /// <inheritdoc cref="IAmfDfmReport" />
    internal class AmfDfmReport : IAmfDfmReport
    {
        /// <inheritdoc />
        public Guid FabricationProfileId { get; set; }

        /// <inheritdoc />
        public bool IsPassed { get; set; }

        /// <summary>
        /// Returns the mutable Violations list through a read-only view; callers of the interface
        /// see later additions, and nothing ties IsPassed to whether this list is empty.
        /// </summary>
        IReadOnlyList<IAmfDfmRuleViolation> IAmfDfmReport.Violations => this.Violations;

        /// <summary>
        /// Gets DFM violations reported while executing a Design for Manufacturing check on a PCB Design.
        /// </summary>
        /// <value>
        /// The violations.
        /// </value>
        public List<IAmfDfmRuleViolation> Violations { get; } = new List<IAmfDfmRuleViolation>();
    }
}
