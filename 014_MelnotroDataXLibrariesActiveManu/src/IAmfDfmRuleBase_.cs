#region --- Auto generated code ---
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.MaterialLibrary;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Design for manufacturing rule cloud base class</summary>
	[EntityType("cc72037e-006b-4584-8b5a-032f494f0dc8")]
    public partial interface IAmfDfmRuleBase : IEntity
    {
		#region Properties
        /// <summary>Material thickness maximal</summary>
		DimValue? ThicknessMax { get; set; }
					
        /// <summary>Material thickness minimal</summary>
		DimValue? ThicknessMin { get; set; }
					
        /// <summary>Etch factor charts matrix selector</summary>
		bool ExceptMaterials { get; set; }
					
        /// <summary>Material references</summary>
		ICollection<IEntityReference<IPcbLayerMaterial>> Materials { get; set; }
					
        /// <summary>Etch factor charts layer kind selector</summary>
		bool ExceptLayer { get; set; }
					
        /// <summary>Layer kind</summary>
		EAmfPcbTopologyLayerKind Layer { get; set; }
					
        /// <summary>Etch factor charts PCB element selector</summary>
		bool ExceptElement { get; set; }
					
        /// <summary>PCB element to which the rule must be applied, i.e. SMT pad, Plated hole</summary>
		EAmfPcbTopologyElement Element { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
