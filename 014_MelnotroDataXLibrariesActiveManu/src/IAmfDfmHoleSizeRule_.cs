#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes size of plated hole</summary>
	[EntityType("c022d89f-75d5-44bd-9792-3f71dd1d35e5")]
    public partial interface IAmfDfmHoleSizeRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>Size of hole maximal</summary>
		DimValue? Max { get; set; }
					
        /// <summary>Size of hole minimal</summary>
		DimValue? Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
