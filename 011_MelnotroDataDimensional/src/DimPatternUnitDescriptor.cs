/*
 * Pairs a unit with the text patterns a parse pattern uses to recognise it, and overrides the
 * unit's own patterns when explicit or localized ones are supplied.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Melnotro.Data.Dimensional;

internal class DimPatternUnitDescriptor
{
	private readonly string localizedDesPatternsResourceKey;

	public DimPatternUnitDescriptor(IDimUnit dimUnit, string desPatterns = null, string localizedDesPatternsResourceKey = null)
	{
		DimUnit = dimUnit;

		// A comma list such as "m, metre," becomes ["m", "metre"]; blank entries are dropped.
		if(desPatterns != null)
		{
			DesPatterns = desPatterns.Split(',')
				.Select(x => x.Trim())
				.Where(x => !string.IsNullOrEmpty(x))
				.ToArray();
		}
		else
		{
			DesPatterns = dimUnit.DesPatterns;
		}

		this.localizedDesPatternsResourceKey = localizedDesPatternsResourceKey;
	}

	public IDimUnit DimUnit { get; }

	public string[] DesPatterns { get; }

	public string[] GetLocalizedDesPatterns(CultureInfo cultureInfo = null)
	{
		// When a resource key is set, a missing resource string yields an empty array and does not
		// fall back to the unit's patterns.
		if(!string.IsNullOrEmpty(localizedDesPatternsResourceKey))
		{
			cultureInfo = cultureInfo ?? DimPreferences.ActualCurrentCulture;
			return (UnitResources.ResourceManager.GetString(localizedDesPatternsResourceKey,cultureInfo) ?? string.Empty)
				.Split(',')
				.Select(x => x.Trim())
				.Where(x => !string.IsNullOrEmpty(x))
				.ToArray();
		}

		return DimUnit.GetLocalizedDesPatterns(cultureInfo);
	}
}
