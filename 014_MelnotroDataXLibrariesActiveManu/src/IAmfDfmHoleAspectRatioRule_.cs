#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes ratio of the aspect hole</summary>
	[EntityType("12cb506e-20b3-4df2-8e55-2444dba5e490")]
    public partial interface IAmfDfmHoleAspectRatioRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>Szie of hole maximal ratios</summary>
		string Max { get; set; }
					
        /// <summary>Size of hole minimal ratio</summary>
		string Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
