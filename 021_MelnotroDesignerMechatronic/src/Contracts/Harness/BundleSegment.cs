using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
	/// <summary>
	/// Part of a harness bundle between two connection points, with the wires and cables routed
	/// through it
	/// </summary>
	public class BundleSegment : DesignatedObject
	{
		public BundleSegment()
		{
			WireIds = new List<string>();
			CableIds = new List<string>();
		}

		/// <summary>
		/// Designator of the connection point the segment starts at
		/// </summary>
		public string StartCPId { get; set; }

		/// <summary>
		/// Designator of the connection point the segment ends at
		/// </summary>
		public string EndCPId { get; set; }

		/// <summary>
		/// Length in board units
		/// </summary>
		public int Length { get; set; }

		/// <summary>
		/// Length as measured in the MCAD model, in board units (null when not measured)
		/// </summary>
		public long? CalculatedLength { get; set; }

		public List<string> WireIds { get; set; }

		public List<string> CableIds { get; set; }
	}
}
