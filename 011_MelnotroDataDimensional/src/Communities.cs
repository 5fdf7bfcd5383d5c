using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Collections;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Represents the precision for the unit systems between <see cref="UnitSystem.SI">UnitSystem.SI</see> and <see cref="UnitSystem.DimperialMixed">UnitSystem.DimperialMixed</see>. Will return a DimValue with the lowest possible digit in the defined unit.
	/// </summary>
	[CollectionDataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional", ItemName = "Precision")]
	public class DisplayPrecisionCollection : HashedCollection<UnitSystem, DimValue>
	{
		/// <summary>
		/// Create a new <see cref="DisplayPrecisionCollection">DisplayPrecisionCollection</see>.
		/// </summary>
		public DisplayPrecisionCollection()
			: base(dv => dv.DimUnit.System)
		{

		}
	}

	/// <summary>
	/// Represents a matched pattern with the <see cref="IDimValueParts">parsed value parts</see> and units for the conversion
	/// </summary>
	internal class MatchedPattern : IMatchedPattern
	{
		/// <summary>
		/// The parsed parts are fixed at construction; only the unit list is filled in afterwards.
		/// </summary>
		public DimValueParts ValueParts { get; }

		public MatchedPattern(DimValueParts valueParts)
		{
			ValueParts = valueParts;
		}

		IDimValueParts IMatchedPattern.ValueParts
		{
			get { return ValueParts; }
		}

		/// <summary>
		/// The list is mutable for internal code while the interface exposes it read-only; the view
		/// is the same list, so later additions are visible through it.
		/// </summary>
		public List<IDimUnit> Units { get; } = new List<IDimUnit>();

		IReadOnlyList<IDimUnit> IMatchedPattern.Units
		{
			get { return Units; }
		}
	}
}
