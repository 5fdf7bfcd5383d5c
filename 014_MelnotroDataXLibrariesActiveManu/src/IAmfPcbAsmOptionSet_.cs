#region --- Auto generated code ---
using System;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Optionset for active assembly</summary>
	[EntityType("ba300a0e-6932-40f6-bef3-a5a1af4a07d6")]
    public partial interface IAmfPcbAsmOptionSet : IAmfOptionSet
    {
		#region Properties
        /// <summary>X-ray component positions</summary>
		int XRayComponentCount { get; set; }
					
        /// <summary>Through hole stage soldering</summary>
		bool THSoldering { get; set; }
					
        /// <summary>3-Anti colors: RED, GREEN, YELLOW</summary>
		bool ThreeAntiPaint { get; set; }
					
        /// <summary>Through hole pads</summary>
		int THPadCount { get; set; }
					
        /// <summary>Through hole component types</summary>
		int THComponentTypeCount { get; set; }
					
        /// <summary>SMT pads</summary>
		int SmtPadCount { get; set; }
					
        /// <summary>Double side SMT mounting</summary>
		bool SmtDoubleSide { get; set; }
					
        /// <summary>SMT component types</summary>
		int SmtComponentTypeCount { get; set; }
					
        /// <summary>Quantity</summary>
		int Quantity { get; set; }
					
        /// <summary>Width</summary>
		LengthValue PcbWidth { get; set; }
					
        /// <summary>Height</summary>
		LengthValue PcbHeight { get; set; }
					
        /// <summary>Notes</summary>
		string Notes { get; set; }
		#endregion
    }
}
#endregion ---- Auto generated code ----
