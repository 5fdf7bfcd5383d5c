#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>DFM check options</summary>
	[EntityType("9a063fd2-3259-4108-ba12-ecfa1d1433d1")]
    public partial interface IAmfDfmCheckOptions : IEntity
    {
		#region Properties
        /// <summary>Depanelization technology - item most applicable for flex boards separated by defect or plough router</summary>
		bool VScoring { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
