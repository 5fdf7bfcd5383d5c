#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes size and type of annular ring for vias</summary>
	[EntityType("59bfc78e-73d6-4d2e-9b17-d70a9fe07cd3")]
    public partial interface IAmfDfmAnnularRingRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>Annular ring maximal value</summary>
		DimValue? Max { get; set; }
					
        /// <summary>Annular ring minimal value</summary>
		DimValue? Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
