#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes line width</summary>
	[EntityType("579d1bb7-e467-4cf7-8446-f79fe0249503")]
    public partial interface IAmfDfmWidthRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>Maximal width</summary>
		DimValue? Max { get; set; }
					
        /// <summary>Minimal width</summary>
		DimValue? Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
