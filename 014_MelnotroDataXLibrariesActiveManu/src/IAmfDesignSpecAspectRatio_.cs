#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design specification, plated through hole (PTH) limit size</summary>
	[EntityType("3c6b012f-4201-4858-b714-3090d8a9a0d7")]
    public partial interface IAmfDesignSpecAspectRatio : IAmfDesignSpecItemBase
    {
		#region Properties
        /// <summary>Minimal aspect ratio</summary>
		string Min { get; set; }
					
        /// <summary>Maximal aspect ratio</summary>
		string Max { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
