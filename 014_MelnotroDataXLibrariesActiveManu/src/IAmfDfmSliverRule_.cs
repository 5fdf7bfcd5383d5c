#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes line spacing between features</summary>
	[EntityType("ecaa6edd-093b-4ba9-81db-4cb3938d1791")]
    public partial interface IAmfDfmSliverRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>Minimal sliver</summary>
		DimValue Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
