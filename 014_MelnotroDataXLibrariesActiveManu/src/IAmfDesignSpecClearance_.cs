#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification distance between features in layer</summary>
	[EntityType("0fbf8078-926e-4fec-824e-8d96f2262227")]
    public partial interface IAmfDesignSpecClearance : IAmfDesignSpecItemByLayerBase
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
