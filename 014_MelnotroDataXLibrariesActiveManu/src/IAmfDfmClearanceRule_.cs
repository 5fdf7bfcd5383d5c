#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule, describes distance between features</summary>
	[EntityType("2b87ca99-2089-4e32-b2a3-cb7bcecd8aae")]
    public partial interface IAmfDfmClearanceRule : IAmfDfmRuleBase
    {
		#region Properties
        /// <summary>The feature from to maintain distance</summary>
		EAmfPcbTopologyElement OtherElement { get; set; }
					
        /// <summary>Minimal designed distance</summary>
		DimValue Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
