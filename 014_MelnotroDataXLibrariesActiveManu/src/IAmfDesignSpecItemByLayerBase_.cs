#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification item per layer</summary>
	[EntityType("08940887-ebb3-4bce-b828-ad2d2d53cc36")]
    public partial interface IAmfDesignSpecItemByLayerBase : IAmfDesignSpecItemBase
    {
		#region Properties
        /// <summary>The layer type of PCB to which the specification is applied, i.e. prepreg, core, etc.</summary>
		EAmfPcbTopologyLayerKind Layer { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
