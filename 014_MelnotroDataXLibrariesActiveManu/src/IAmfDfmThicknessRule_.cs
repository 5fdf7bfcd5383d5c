#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes size of layer in stackup - prepreg, core</summary>
	[EntityType("ec771eaf-883e-4562-aa9f-bb96d371af6f")]
    public partial interface IAmfDfmThicknessRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>Layer thickness maximal value</summary>
		DimValue? Max { get; set; }
					
        /// <summary>Layer thickness minimal value</summary>
		DimValue? Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
