/*
 * Builds a format exception whose message shows at most three of the ambiguous values, and keeps
 * the full sequence available to callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional;

public class AmbiguousUnitException(IEnumerable<DimValue> ambiguousValues) : FormatException(FormatMessage(ambiguousValues))
{
	private static string FormatMessage(IEnumerable<DimValue> ambiguousValues)
	{
		const int MaxSampleSize = 3;
		string valuesToShow = string.Join(", ", ambiguousValues.Take(MaxSampleSize));
		// The sequence is enumerated a second time here; with four values, three are shown and ",
		// ..." is appended.
		if (ambiguousValues.Count() > MaxSampleSize)
		{
			valuesToShow += ", ...";
		}

		return string.Format(Resources.AmbiguousUnits, valuesToShow);
	}
	public IEnumerable<DimValue> AmbiguousValues { get; } = ambiguousValues;
}
