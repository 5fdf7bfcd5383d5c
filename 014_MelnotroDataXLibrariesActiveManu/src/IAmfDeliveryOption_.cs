#region --- Auto generated code ---
using System;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Data.Dimensional;
using System.Numerics;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Predefined delivery term</summary>
	[EntityType("1d6ffca1-cb8d-4ee0-a869-a87a04248545")]
    public partial interface IAmfDeliveryOption : IEntity
    {
		#region Properties
        /// <summary>Delivery time</summary>
		TimeSpan? Time { get; set; }
					
        /// <summary>Ordering</summary>
		int Ordering { get; set; }
					
        /// <summary>Delivery name</summary>
		LString Name { get; set; }
					
        /// <summary>Link to logo image</summary>
		string LogoUrl { get; set; }
					
        /// <summary>Delivery cost</summary>
		decimal? Cost { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
