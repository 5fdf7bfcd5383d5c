using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Platform
{
	/// <summary>
	/// Compares two STEP exchange files entity by entity, ignoring the header and small numeric
	/// drift.
	/// </summary>
	class StepComparer
	{
		/// <summary>
		/// All three tolerances are equal today; they are kept separate so that each kind of entity
		/// can be tuned on its own.
		/// </summary>
		const double EpsilonDirection = 1e-7;
		const double EpsilonPoint = 1e-7;
		const double Epsilon = 1e-7;

		/// <summary>
		/// Any I/O or parse exception counts as "not equal" instead of reaching the caller.
		/// </summary>
		public static bool IsContentEquals(string filename0, string filename1)
		{
			try
			{
				using (var fileStream = new FileStream(filename0, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (var file0 = new StreamReader(fileStream, System.Text.Encoding.UTF8, true, 128))
					{
						using (var fileStream1 = new FileStream(filename1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						{
							using (var file1 = new StreamReader(fileStream1, System.Text.Encoding.UTF8, true, 128))
							{
								// compare file part without header (header may contain dates and so forth)
								var list = ExtractDifferences(file0, file1);
								return !list.Any();
							}
						}
					}
				}
			}
			catch
			{
				return false;
			}
		}

		static List<string> LoadFile(string filename)
		{
			var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			var file = new StreamReader(fileStream, System.Text.Encoding.UTF8, true, 128);
			string line;
			List<string> result = new List<string>();
			while((line = file.ReadLine()) != null)
				result.Add(line);

			return result;
		}

		static List<Tuple<string, string>> ExtractDifferences(StreamReader file0, StreamReader file1)
		{
			List<Tuple<string, string>> result = new List<Tuple<string, string>>();
			// Lines are skipped until file0 reaches the DATA; marker. Header differences in file1
			// are therefore never checked, and the two files must keep their lines aligned.
			bool begin = true;

			var s0 = GetLine(file0);
			var s1 = GetLine(file1);

			for (; s0 != null && s1 != null; s0 = GetLine(file0), s1 = GetLine(file1))
			{
				if (begin)
				{
					if (s0 == "DATA;")
						begin = false;
					continue;
				}

				if (s0 != s1)
				{
					if (!ContentEquals(s0, s1))
						// add pair to list
						result.Add(new Tuple<string, string>(s0, s1));
				}
			}

			// When one file ends earlier, the leftover line pairs with null and is recorded as a
			// difference.
			if (s0 != s1)
				result.Add(new Tuple<string, string>(s0, s1));

			return result;
		}

		/// <summary>
		/// Joins physical lines until the result ends in ';', so each returned string is one whole
		/// entity, even when it spans several lines.
		/// </summary>
		static string GetLine(StreamReader file)
		{
			var s = file.ReadLine();
			if (s == null)
				return null;

			// An empty line would throw here, because index -1 is out of range.
			while (s[s.Length - 1] != ';')
			{
				var additional = file.ReadLine();
				if (additional == null)
					break;
				s += additional;
			}

			return s;
		}

		/// <summary>
		/// Strips the "#id = " prefix, which assumes one space after '='. For "#12 =
		/// DIRECTION(...)" it returns "DIRECTION(...)".
		/// </summary>
		static string CutStart(string s)
		{
			var index = s.IndexOf("=");
			if (index >= 0 && index + 2 < s.Length)
				return s.Substring(index + 2);

			return s;
		}

		static bool ContentEquals(string s0, string s1)
		{
			var c0 = CutStart(s0);
			var c1 = CutStart(s1);

			// Only c0 is inspected, so these lines are accepted whatever s1 contains.
			if (c0.StartsWith("PRODUCT"))
				// skip products
				return true;

			if (c0.StartsWith("NEXT_ASSEMBLY_USAGE_OCCURRENCE"))
				// skip assembly row ids
				return true;

			if (c0.StartsWith("DIRECTION"))
				// compare doubles with small epsilon
				return EqualsWordsAndDoubles(s0, s1, EpsilonDirection);

			if (c0.StartsWith("CARTESIAN_POINT"))
				// compare doubles with small epsilon
				return EqualsWordsAndDoubles(s0, s1, EpsilonPoint);

			return EqualsWordsAndDoubles(s0, s1, Epsilon);
		}

		static void Log(string level, string message)
		{
			Console.WriteLine(level + ": " + message);
		}

		/// <summary>
		/// Words are compared in order. Words that differ must both parse as doubles and lie within
		/// epsilon of each other, so "1.0" and "1.00000001" match, but an identifier mismatch
		/// fails.
		/// </summary>
		static bool EqualsWordsAndDoubles(string s0, string s1, double epsilon)
		{
			var words0 = BreakToWords(s0);
			var words1 = BreakToWords(s1);

			if (words0.Length != words1.Length)
				return false;

			var count = words0.Length;
			for (int i = 0; i < count; ++i)
			{
				var w0 = words0[i];
				var w1 = words1[i];

				if (w0 == w1)
					continue;

				// when words are different try to compare them as doubles
				double m0, m1;
				// TryParse uses the current culture, so decimal separators depend on the machine's
				// locale.
				bool r0 = double.TryParse(w0, out m0);
				bool r1 = double.TryParse(w1, out m1);
				if (!r0 || !r1)
					return false;

				var d = Math.Abs(m0 - m1);
				if (d > epsilon)
					return false;
			}

			return true;
		}

		static string[] BreakToWords(string s)
		{
			char[] delims = new char[] { ' ', ',', '(', ')', ':', '\t' };
			return s.Split(delims);
		}
	}
}
