using Melnotro.Designer.Mechatronic.Contracts.Design.Harness.Utils;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Harness
{
	/// <summary>
	/// Wire or cable extremity. Unchangable after creation
	/// </summary>
	public class Extremity
	{
		/// <summary>
		/// Connector designator
		/// </summary>
		public string Designator { get; }

		/// <summary>
		/// Pin ID
		/// </summary>
		public string Pin { get; }

		/// <summary>
		/// Creates general extremity
		/// </summary>
		public Extremity(string designator, string pin)
		{
			// Upper-casing on input makes Equals and GetHashCode ignore case, e.g. ("j1","a")
			// equals ("J1","A").
			Designator = designator?.ToUpper();
			Pin = pin?.ToUpper();
		}

		/// <summary>
		/// Equals for types
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is Extremity me &&
			       string.Equals(Designator, me.Designator) &&
			       string.Equals(Pin, me.Pin);
		}

		public override int GetHashCode()
		{
			// The hash uses the same upper-cased fields as Equals, so equal extremities share a
			// hash.
			return (Designator, Pin).GetHashCode();
		}
	}
}
