#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification item</summary>
	[EntityType("56d9da5f-ab5d-445b-a4a8-74ed5367845a")]
    public partial interface IAmfDesignSpecItemBase : IEntity
    {
		#region Properties
        /// <summary>Element of PCB to which the specification is applied, i.e. sliver, width, annular ring</summary>
		EAmfPcbTopologyElement Element { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
