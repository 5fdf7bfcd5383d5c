/*
 * String helpers for natural ordering. Runs of digits are left-padded with zeros so that plain
 * string comparison sorts numbers by value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;

namespace Melnotro.Controls.Wpf.Helpers;

public static class OrderPropertyHelper
{
	/// <summary>
	/// All-digit strings are padded to 10 characters, e.g. "42" becomes "0000000042". Strings that
	/// are empty, contain non-digits, or are already 10 or more digits long come back unchanged.
	/// </summary>
	public static string GetOrderValue(string value)
	{
		if (!IsDigit(value))
		{
			return value;
		}
		return FormatNumberByOrder(value);
	}

	[SuppressMessage("Major Bug", "S3346:Expression can be simplified")]
	private static string FormatNumberByOrder(string value)
	{
		if (string.IsNullOrEmpty(value))
			return new string('0', 10);

		var diff = 10 - value.Length;
		if (diff <= 0)
		{
			return value;
		}
		return value.PadLeft(10, '0');
	}

	private static bool IsDigit(string value)
	{
		if (string.IsNullOrEmpty(value))
		{
			return false;
		}

		return value.All(char.IsDigit);
	}

	[SuppressMessage("Minor Code Smell", "S1854:Unused assignments should be removed")]
	public static IOrderedEnumerable<T> OrderByAlphaNumeric<T>(IEnumerable<T> source,
		Func<T, string> selector)
	{
		// Uses the longest digit run across all items, so every item pads to the same width. For
		// example, "a2" and "a10" give max 2, the keys become "a02" and "a10", and they sort in
		// numeric order. With no digits anywhere, Max returns null and the width falls back to 0.
		var max = source.SelectMany(i =>
		{
			return Regex.Matches(selector(i), @"\d+").Cast<Match>().Select(m => (int?)m.Value.Length);
		}).Max() ?? 0;

		return source.OrderBy(i => Regex.Replace(selector(i), @"\d+", m => m.Value.PadLeft(max, '0')));
	}

	public static string FormatForNaturalOrdering(string value)
	{
		if (string.IsNullOrEmpty(value))
		{
			return value;
		}

		// Pads only against this one value's longest run, e.g. "v2.10" becomes "v02.10", so keys
		// built from different strings may have different widths.
		var max = Regex.Matches(value, @"\d+").Cast<Match>().Select(m => (int?)m.Value.Length).Max() ?? 0;
		return Regex.Replace(value, @"\d+", m => m.Value.PadLeft(max, '0'));
	}
}
