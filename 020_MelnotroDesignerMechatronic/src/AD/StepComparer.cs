/*
 * Decides whether two STEP text files have the same content, allowing small numeric differences.
 * IsContentEquals opens both files and ExtractDifferences reads them statement by statement
 * through GetLine. Everything up to the first file's DATA; statement is skipped, and the remaining
 * pairs are compared by position. Pairs that differ as text go to ContentEquals, which treats
 * PRODUCT and NEXT_ASSEMBLY_USAGE_OCCURRENCE entries as equal and compares all others token by
 * token, letting numbers differ by up to an epsilon. Any exception makes the files count as
 * different.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.AD
{
    internal class StepComparer
    {
        /// <summary>
        /// The three tolerances hold the same value, so direction, point and other numeric tokens
        /// are all held to the same absolute difference of 1E-7.
        /// </summary>
        private const double EpsilonDirection = 0.0000001;
        private const double EpsilonPoint = 0.0000001;
        private const double Epsilon = 0.0000001;

        public static bool IsContentEquals(string filename0, string filename1)
        {
            try
            {
                // FileShare.ReadWrite lets a file be read while another process still has it open
                // for writing.
                using (var fs0 = new FileStream(filename0, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var fs1 = new FileStream(filename1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var file0 = new StreamReader(fs0, Encoding.UTF8, true, 128))
                using (var file1 = new StreamReader(fs1, Encoding.UTF8, true, 128))
                {
                    var differences = ExtractDifferences(file0, file1);
                    return !differences.Any();
                }
            }
            catch
            {
                return false;
            }
        }

        private static List<string> LoadFile(string filename)
        {
            using (var fs0 = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var file0 = new StreamReader(fs0, Encoding.UTF8, true, 128))
            {
                string line;
                var lines = new List<string>();
                while ((line = file0.ReadLine()) != null)
                {
                    lines.Add(line);
                }

                return lines;
            }
        }

        private static List<Tuple<string, string>> ExtractDifferences(StreamReader file0, StreamReader file1)
        {
            var result = new List<Tuple<string, string>>();
            // isHeader stays true until the first file's statement equals DATA;. Header statements
            // of both files are read in step but not compared.
            var isHeader = true;

            var line0 = GetLine(file0);
            var line1 = GetLine(file1);
            // Statements are paired by position, so one inserted or removed statement shifts every
            // later pair.
            for (; line0 != null && line1 != null; line0 = GetLine(file0), line1 = GetLine(file1))
            {
                if (isHeader)
                {
                    if (line0 == "DATA;")
                    {
                        isHeader = false;
                    }

                    continue;
                }

                // Exact string equality is checked first, so the tokenizing comparison runs only
                // on pairs that differ.
                if (line0 != line1 && !ContentEquals(line0, line1))
                {
                    result.Add(new Tuple<string, string>(line0, line1));
                }
            }

            // After the loop at least one reader is exhausted. If only one is, the pair holding
            // one statement and null is recorded, so files of different length count as different.
            // When both end together, both values are null and nothing is added.
            if (line0 != line1)
            {
                result.Add(new Tuple<string, string>(line0, line1));
            }

            return result;
        }

        private static string GetLine(StreamReader file)
        {
            // A STEP statement can span several physical lines, so lines are joined without
            // separators until the text ends with ';'. For example, 'A(1,' followed by '2);'
            // yields 'A(1,2);'. An empty line keeps the loop reading, and if the file ends
            // mid-statement the partial text is returned.
            var result = file.ReadLine();
            if (result == null)
            {
                return null; //EOF
            }

            while (result.Length == 0 || result[result.Length - 1] != ';')
            {
                var nextLinePart = file.ReadLine();
                if (nextLinePart == null)
                {
                    return result;
                }

                result = result + nextLinePart;
            }

            return result;
        }

        private static string CutStart(string s)
        {
            // Drops the entity reference up to '=' plus the character after it, so '#5 =
            // DIRECTION(...)' becomes 'DIRECTION(...)'. A string with no '=', or nothing past the
            // following character, is returned unchanged.
            var pos = s.IndexOf("=");
            if (pos >= 0 && pos + 2 < s.Length)
            {
                return s.Substring(pos + 2);
            }

            return s;
        }

        private static bool ContentEquals(string s0, string s1)
        {
            //DIRECTION('',(-1.15596495482E-15,1.,-5.15238651877E-8));

            var s = CutStart(s0);
            var s2 = CutStart(s1);

            //PRODUCT('1608LF_N','1608LF_N','',(#2));
            if (s.StartsWith("PRODUCT"))
            {
                // Any statement from the first file whose cut text begins with PRODUCT counts as
                // equal, whatever its names or references.
                return true;
            }

            //NEXT_ASSEMBLY_USAGE_OCCURRENCE('1','1','',#107,#302,$);
            if (s.StartsWith("NEXT_ASSEMBLY_USAGE_OCCURRENCE"))
            {
                return true;
            }

            if (s.StartsWith("DIRECTION"))
            {
                // The tokenized comparison receives the full original lines, including the '#n ='
                // prefix, not the cut strings.
                return EqualsWordsAndDoubles(s0, s1, EpsilonDirection);
            }

            if (s.StartsWith("CARTESIAN_POINT"))
            {
                return EqualsWordsAndDoubles(s0, s1, EpsilonPoint);
            }

            return EqualsWordsAndDoubles(s0, s1, Epsilon);
        }

        private static void Log(string level, string message)
        {
            Console.WriteLine(level + ": " + message);
        }

        private static bool EqualsWordsAndDoubles(string s0, string s1, double epsilon)
        {
            // Token counts must match. Equal tokens pass directly; any other pair must both parse
            // as invariant-culture numbers within epsilon. For example, '1.' against '1.00000005'
            // differ by 5E-8, which is under 1E-7, so they match, while 'A' against 'B' fails to
            // parse and returns false.
            var words0 = BreakToWords(s0);
            var words1 = BreakToWords(s1);
            if (words0.Length != words1.Length)
            {
                return false;
            }

            var cnt = words0.Length;
            for (int i = 0; i < cnt; i++)
            {
                if (words0[i] == words1[i])
                {
                    continue;
                }

                double d0;
                var r0 = double.TryParse(words0[i], NumberStyles.Float, CultureInfo.InvariantCulture, out d0);
                double d1;
                var r1 = double.TryParse(words1[i], NumberStyles.Float, CultureInfo.InvariantCulture, out d1);
                if (!r0 || !r1)
                {
                    return false;
                }

                var diff = Math.Abs(d0 - d1);
                if (diff > epsilon)
                {
                    return false;
                }
            }

            return true;
        }

        private static string[] BreakToWords(string s)
        {
            // Quotes, '#', '=' and ';' stay attached to tokens. Adjacent delimiters produce empty
            // tokens, which compare equal.
            char[] delimiterChars = {' ', ',', '(', ')', ':', '\t'};
            var words = s.Split(delimiterChars);
            return words;
        }
    }
}
