/*
 * Shared static helpers for naming, null-aware equality and ordering, image conversion, clamping
 * and path editing. GetUniqueName splits each name with Pattern into a text body and a trailing
 * number, then picks the first number not used by a name with the same body; GetUniqueNames feeds
 * its own growing result list back into it. The equality and comparison helpers settle null cases
 * first and only then call Equals, SequenceEqual or CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media.Imaging;
using Melnotro.Designer.PcbDrawing.Contracts;
using DevExpress.XtraEditors.Controls;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
	public static class Helper
	{
		/// <summary>
		/// With RightToLeft the trailing digits are matched first, then any whitespace, and body
		/// takes the rest from a non-space character: "Via 12" gives body "Via" and number "12",
		/// while "Via" gives body "Via" and an empty number.
		/// </summary>
		private static readonly Regex Pattern = new Regex(@"(?<body>\S.*)\s*(?<number>\d*)",
			RegexOptions.Compiled | RegexOptions.RightToLeft);
		/// <summary>
		/// Cached string form of the separator, used by ReplaceLastPartOfPath to rejoin segments.
		/// </summary>
		private static String directorySeparatorString = Path.DirectorySeparatorChar.ToString();

		/// <summary>
		/// Returns the body plus a number no same-body name in exists uses, with a bare body
		/// counting as 0. With the defaults, "Via" against {"Via", "Via 1"} collects {0, 1}, starts
		/// at 0, steps to 2 and returns "Via 2". If the source has no number and no bare same-body
		/// name exists, the bare body is returned unless forceSuffixNumber is set.
		/// </summary>
		public static string GetUniqueName(this string sourceName,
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
			if (!match.Success)
			{
				throw new ArgumentException("testName");
			}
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

					// TryParse leaves existSuffixNumber at 0 on failure, so a bare name reserves
					// number 0.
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

		/// <summary>
		/// Makes the names unique only among themselves, in order: each is checked against the
		/// results produced before it. With the defaults, {"A", "A", "A"} gives "A", "A 1", "A 2".
		/// </summary>
		public static IEnumerable<string> GetUniqueNames(IEnumerable<string> exists,
			int suffixStartNumber = 0, int suffixSpaces = 1, bool forceSuffixNumber = false)
		{
			List<string> names = new List<string>();
			foreach (var name in exists)
			{
				var newName = GetUniqueName(name, names,
					suffixStartNumber, suffixSpaces, forceSuffixNumber);
				names.Add(newName);
			}
			return names;
		}

		public static bool Equals<T>(T l, T r) where T : class
		{
			var ln = l == null;
			var rn = r == null;
			if (ln != rn)
			{
				return false;
			}
			if (ln)
			{
				return true;
			}
			return l.Equals(r);
		}

		public static bool SequenceEqual<T>(IEnumerable<T> l, IEnumerable<T> r)
		{
			var ln = l == null;
			var rn = r == null;
			if (ln != rn)
			{
				return false;
			}
			if (ln)
			{
				return true;
			}
			return l.SequenceEqual(r);
		}

		/// <summary>
		/// XOR of element hash codes, so order does not matter and equal pairs cancel: {a, a}
		/// hashes to 0, as does an empty sequence.
		/// </summary>
		public static int SequenceHashCode<T>(this IEnumerable <T > l)
		{
			return l.Aggregate(0, (i, arg2) => i ^ arg2.GetHashCode());
		}
		
		private class NullableObjectsComparer<T>: IEqualityComparer<T>
		{
			public bool Equals(T l, T r)
			{
				var ln = l == null;
				var rn = r == null;
				if (ln != rn)
				{
					return false;
				}
				if (ln)
				{
					return true;
				}
				return l.Equals(r);
			}

			public int GetHashCode(T obj)
			{
				return (obj == null) ? 0 : obj.GetHashCode();
			}
		}

		/// <summary>
		/// Lexicographic order where a sequence that runs out first is the smaller. Bit 0x2 means l
		/// still has an item, 0x1 means r does. For [1, 2] against [1, 2, 3], two equal pairs are
		/// followed by state 1, so the result is -1.
		/// </summary>
		public static int SequenceCompare<T>(this IEnumerable<T> l, IEnumerable<T> r) where T : IComparable
		{
			var comparsion = 0;
			using (var lenumerator = l.GetEnumerator())
			using (var renumerator = r.GetEnumerator())
			{
				do
				{
					var nextState = 0;
					nextState |= (lenumerator.MoveNext() ? 0x2 : 0x0);
					nextState |= (renumerator.MoveNext() ? 0x1 : 0x0);
					switch (nextState)
					{
						case 0: break; // both collections are empty now
						case 1: comparsion = -1; break; // r is greater
						case 2: comparsion = 1; break; // l is greater
						case 3: comparsion = lenumerator.Current.CompareTo(renumerator.Current); break; // compare current items
						default:
							throw new NotSupportedException();
					}
					if (comparsion != 0 || nextState != 0x3)
					{
						break;
					}
				}
				while (true);
			}
			return comparsion;
		}

		public static bool NullableSequenceEqual<T>(IEnumerable<T> l, IEnumerable<T> r)
		{
			bool ln = l == null;
			bool rn = r == null;
			if (ln != rn)
			{
				return false;
			}
			if (ln)
			{
				return true;
			}
			return l.SequenceEqual(r, new NullableObjectsComparer<T>());
		}

		/// <summary>
		/// A null sorts after any non-null value, because true.CompareTo(false) is 1. Two nulls
		/// give 0, and so does a non-IComparable value.
		/// </summary>
		public static int NullableCompare<T>(T l, T r)
		{
			bool ln = l == null;
			bool rn = r == null;
			if (ln != rn)
			{
				return ln.CompareTo(rn);
			}
			if (ln)
			{
				return 0;
			}
			return (l as IComparable)?.CompareTo(r) ?? 0;
		}

		/// <summary>
		/// OnLoad makes EndInit read the whole PNG stream, which is why the stream can be disposed
		/// when the method returns.
		/// </summary>
		public static BitmapImage GetBitmapImage(System.Drawing.Bitmap bitmap)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				bitmap.Save(stream, ImageFormat.Png);
				stream.Position = 0;
				var imageSource = new BitmapImage();
				imageSource.BeginInit();
				imageSource.StreamSource = stream;
				imageSource.CacheOption = BitmapCacheOption.OnLoad;
				imageSource.EndInit();
				return imageSource;
			}
		}	
		
		public static double Max(double first, params double[] arr)
		{
			double max = first;
			foreach (double item in arr)
			{
				max = Math.Max(max, item);
			}
			return max;
		}

		public static double Min(double first, params double[] arr)
		{
			double min = first;
			foreach (double item in arr)
			{
				min = Math.Min(min, item);
			}
			return min;
		}

		/// <summary>
		/// The max check runs last, so when min exceeds max the result is max.
		/// </summary>
		public static T Range<T>(T min, T max, T value)
			where T : IComparable
		{
			if (min.CompareTo(value) > 0)
			{
				value = min;
			}
			if (max.CompareTo(value) < 0)
			{
				value = max;
			}
			return value;
		}

		/// <summary>
		/// Replaces the segment after the last DirectorySeparatorChar: on Windows, a\b\c.txt with
		/// d.txt gives a\b\d.txt. A path with no separator is replaced entirely by name.
		/// </summary>
		public static string ReplaceLastPartOfPath(string path, string name)
		{
			var items = path.Split(Path.DirectorySeparatorChar);
			if (items.Length < 1)
			{
				return string.Empty;
			}
			items[items.Length - 1] = name;
			return string.Join(directorySeparatorString, items);
		}

		public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> enumerable) => enumerable ?? Enumerable.Empty<T>();

		public static T[] GetEnumValuesArray<T>() where T : struct, IConvertible =>
			Enum.GetValues(typeof (T)).Cast<T>().ToArray();

		public static DateTime Max(DateTime dt1, DateTime dt2) => new DateTime(Math.Max(dt1.Ticks, dt2.Ticks));
	}
}
