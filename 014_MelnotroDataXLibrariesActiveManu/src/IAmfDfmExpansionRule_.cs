#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes distance between via's barrel and layer</summary>
	[EntityType("afc849b9-3ec4-4ee6-9f5a-a6712d03c423")]
    public partial interface IAmfDfmExpansionRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>Via's barrel expansion minimal</summary>
		DimValue Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
