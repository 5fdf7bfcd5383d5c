using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
	/// <summary>
	/// Single wire of harness
	/// </summary>
	public class Wire : HarnessLink
	{
		public Wire()
		{
			Parameters = new Parameters();
			InlineSpliceIds = new List<string>();
		}

		public string SpoolName => Designator + "_SPOOL";

		/// <summary>
		/// Wire color
		/// </summary>
		public string Color { get; set; }

		/// <summary>
		/// Wire diameter
		/// </summary>
		public int Diameter { get; set; }

		/// <summary>
		/// Identifiers of inline splices on the wire
		/// </summary>
		public List<string> InlineSpliceIds { get; set; }

		/// <summary>
		/// Checks whether other wire connects the same extremities in any direction
		/// </summary>
		public bool HasSameExtremities(Wire otherWire)
		{
			// Direction is ignored: A→B matches both A→B and B→A. Case is ignored through
			// Extremity.
			return (From.Equals(otherWire.From) && To.Equals(otherWire.To)) ||
			       (From.Equals(otherWire.To) && To.Equals(otherWire.From));
		}
	}
}
