#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Data.Dimensional;
using System.Numerics;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>BOM item/component</summary>
	[EntityType("ea89fa20-b42c-4e6f-ab00-0040dc2fe9fb")]
    public partial interface IAmfBomComponent : IEntity
    {
		#region Properties
        /// <summary>Quantity</summary>
		int Quantity { get; set; }
					
        /// <summary>Populate</summary>
		bool Populate { get; set; }
					
        /// <summary>Part Number</summary>
		string PartNumber { get; set; }
					
        /// <summary>Package</summary>
		string Package { get; set; }
					
        /// <summary>Designators</summary>
		string Designators { get; set; }
					
        /// <summary>Description</summary>
		string Description { get; set; }
					
        /// <summary>Category</summary>
		string Category { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
