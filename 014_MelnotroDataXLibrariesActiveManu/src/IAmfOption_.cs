#region --- Auto generated code ---
using System;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Data.Dimensional;
using System.Numerics;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Optional quote</summary>
	[EntityType("042d1396-9429-45fd-ba54-bfa73578100c")]
    public partial interface IAmfOption : IEntity
    {
		#region Properties
        /// <summary>Relative time impact by add to quote</summary>
		double? TimeImpactRel { get; set; }
					
        /// <summary>Time impact by add to quote</summary>
		TimeSpan? TimeImpact { get; set; }
					
        /// <summary>Option</summary>
		LString Name { get; set; }
					
        /// <summary>Is default option selected</summary>
		bool? IsDefault { get; set; }
					
        /// <summary>Relative cost impact by add to quote</summary>
		double? CostImpactRel { get; set; }
					
        /// <summary>Cost impact by add to quote</summary>
		decimal? CostImpact { get; set; }
					
        /// <summary>Preferred color</summary>
		Color8? Color { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
