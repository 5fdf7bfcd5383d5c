using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.Utilities
{
	public static class Helper
	{
		/// <summary>
		/// The name itself while no existing name equals it; otherwise the name with the first
		/// free number appended, counting from suffixStartNumber: "Main_R1" taken gives
		/// "Main_R1 1", then "Main_R1 2". (The PCB drawing part's helper of the same signature
		/// also renumbers names that end in digits, "R1" to "R 1"; a designator must stay as the
		/// board has it, so that is not done here.)
		/// </summary>
		public static string GetUniqueName(string sourceName,
			IEnumerable<string> exists,
			int suffixStartNumber = 0, int suffixSpaces = 1)
		{
			if (string.IsNullOrWhiteSpace(sourceName))
			{
				throw new ArgumentException("sourceName");
			}
			if (exists == null)
			{
				throw new ArgumentNullException("exists");
			}

			var taken = new HashSet<string>(exists);
			if (!taken.Contains(sourceName))
			{
				return sourceName;
			}

			string separator = new string(' ', Math.Max(0, suffixSpaces));
			int suffixNumber = suffixStartNumber;
			while (taken.Contains(sourceName + separator + suffixNumber))
			{
				suffixNumber++;
			}
			return sourceName + separator + suffixNumber;
		}
	}
}
