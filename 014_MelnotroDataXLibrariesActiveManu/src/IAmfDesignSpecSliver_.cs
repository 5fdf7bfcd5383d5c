#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification, line spacing between features</summary>
	[EntityType("858a9a5d-96c3-4f6f-8e21-4a2739015487")]
    public partial interface IAmfDesignSpecSliver : IAmfDesignSpecItemByLayerBase
    {
		#region Properties
        /// <summary>Minimal sliver</summary>
		DimValue Min { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
