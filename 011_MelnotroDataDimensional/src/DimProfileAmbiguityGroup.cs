/*
 * Groups unit ids that a named parse pattern treats as ambiguous, recording the unit they resolve
 * to and an optional unit system.
 */
using System.Collections.Generic;

namespace Melnotro.Data.Dimensional;

internal class DimProfileAmbiguityGroup
{
	public DimProfileAmbiguityGroup(string patternName, UnitSystem? system, IDimUnit resolveToUnit)
	{
		Pattern = DimUnitRepository.Patterns[patternName];
		System = system;
		ResolveToUnit = resolveToUnit;
	}
	public DimPatternDescriptor Pattern { get; }
	public UnitSystem? System { get; }
	public IDimUnit ResolveToUnit { get; }

	public HashSet<DimUnitId> Units { get; } = new HashSet<DimUnitId>();
}
