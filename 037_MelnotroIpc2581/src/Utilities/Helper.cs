using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Melnotro.Ipc2581.Utilities
{
	/// <summary>
	/// Name helper; GetUniqueName has the same behaviour as the one in the PCB drawing part
	/// (029 Implementation/Extensions/Helper.cs), which this assembly does not reference.
	/// </summary>
	public static class Helper
	{
		private static readonly Regex Pattern = new Regex(@"(?<body>\S.*)\s*(?<number>\d*)",
			RegexOptions.Compiled | RegexOptions.RightToLeft);

		public static string GetUniqueName(string sourceName,
			IEnumerable<string> exists,
			int suffixStartNumber = 0, int suffixSpaces = 1, bool forceSuffixNumber = false)
		{
			if (string.IsNullOrWhiteSpace(sourceName))
			{
				throw new ArgumentException("sourceName");
			}
			if (exists == null)
			{
				throw new ArgumentNullException("exists");
			}

			var match = Pattern.Match(sourceName);
			string body = match.Groups["body"].Value;
			int suffixNumber;
			bool suffixNumberSpecified = int.TryParse(match.Groups["number"].Value, out suffixNumber);
			if (forceSuffixNumber && !suffixNumberSpecified)
			{
				suffixNumber = suffixStartNumber;
				suffixNumberSpecified = true;
			}

			SortedSet<int> existSuffixNumbers = new SortedSet<int>();
			bool withoutSuffix = false;
			foreach (string existName in exists)
			{
				var existMatch = Pattern.Match(existName);
				if (existMatch.Success && existMatch.Groups["body"].Value == body)
				{
					int existSuffixNumber;
					if (!int.TryParse(existMatch.Groups["number"].Value, out existSuffixNumber))
					{
						withoutSuffix = true;
					}
					existSuffixNumbers.Add(existSuffixNumber);
				}
			}

			if (!suffixNumberSpecified)
			{
				if (withoutSuffix)
				{
					suffixNumber = suffixStartNumber;
				}
				else
				{
					return body;
				}
			}

			while (existSuffixNumbers.Contains(suffixNumber))
			{
				suffixNumber++;
			}
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < suffixSpaces; i++)
			{
				stringBuilder.Append(' ');
			}
			return $"{body}{stringBuilder}{suffixNumber}";
		}
	}
}
