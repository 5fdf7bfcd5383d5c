#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification, part of a pad area on a via's barrel located outside of the barrel</summary>
	[EntityType("4f097975-90d2-4a02-814b-4f4d020d75e7")]
    public partial interface IAmfDesignSpecAnnularRing : IAmfDesignSpecItemByLayerBase
    {
		#region Properties
        /// <summary>Annular ring minimal</summary>
		DimValue? Min { get; set; }
					
        /// <summary>Annular ring maximal</summary>
		DimValue? Max { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
