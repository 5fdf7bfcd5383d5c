/*
 * Holds a named parse pattern: its regex, output format, whether special values are allowed, and
 * the units it accepts, keyed by unit id.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Melnotro.Data.Dimensional;

internal class DimPatternDescriptor
{
	#region ctor

	internal DimPatternDescriptor(string name, Regex regex, bool importAllUnits, bool allowSpecialValues, string format)
	{
		Name = name;
		Regex = regex;

		// With importAllUnits, every registered unit is added with its own default patterns;
		// otherwise Units starts empty.
		if(importAllUnits)
		{
			foreach (IDimUnit du in DimUnitRepository.Units.Values)
			{
				Units.Add(du.Id, new DimPatternUnitDescriptor(du));
			}
		}

		AllowSpecialValues = allowSpecialValues;
		Format = format;
	}
		
	#endregion

	#region properities

	public string Name { get; }
	public Regex Regex { get; }
	public Dictionary<DimUnitId, DimPatternUnitDescriptor> Units { get;} = new Dictionary<DimUnitId, DimPatternUnitDescriptor>();
	public string Format { get; }
	public bool AllowSpecialValues { get;}
	#endregion
}
