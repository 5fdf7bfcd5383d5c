/*
 * Reads and writes compact parameter strings of the form name=value|name=value.
 * SelectFromCompactedString splits the text on '|' outside double quotes using SplitQuoted, cuts
 * each piece at its first '=', and passes the name and value to the selector.
 * ComposeParametersString writes the same layout without adding quotes. The readers are lazy
 * iterators, so nothing is parsed until the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Mvvm.Native;
using JetBrains.Annotations;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class ParameterListParser
    {
        private const char ParameterDelimiter = '|';
        private static readonly char[] NameValueSeparators = {'='};
        private const char QuoteChar = '"';

        [Pure]
        public static IEnumerable<T> SelectFromCompactedString<T>(string text, ParameterSelector<T> selector)
        {
            var stringList = SplitQuoted(text, new[] {ParameterDelimiter}, QuoteChar);
            foreach (var s in stringList)
            {
                // Splitting only at the first '=' keeps any later '=' inside the value; a piece
                // with no '=' gets an empty value.
                var tokens = s.Split(NameValueSeparators, 2);
                yield return selector(tokens[0], tokens.Length > 1 ? tokens[1] : "");
            }
        }

        /// <summary>
        /// For example, (a, 1), (b, 2) gives "a=1|b=2", and no pairs give an empty string. TrimEnd
        /// removes every trailing '|', including any that end the last value.
        /// </summary>
        [Pure]
        public static string ComposeParametersString([NotNull] params Tuple<string, string>[] parameters)
        {
            var builder = new StringBuilder();
            foreach (var keyValuePair in parameters)
            {
                builder.Append($"{keyValuePair.Item1}{NameValueSeparators[0]}{keyValuePair.Item2}{ParameterDelimiter}");
            }

            return builder.ToString().TrimEnd(ParameterDelimiter);
        }

        /// <summary>
        /// A quote that starts a piece opens quoted mode and is dropped, and the next quote closes
        /// it and is also dropped. A quote inside a piece is kept, and if it directly follows
        /// another quote it reopens quoted mode. So "a|b"|c yields a|b and c, and "a""b" yields
        /// a"b. Delimiters inside quotes are kept, and empty pieces between consecutive delimiters
        /// are skipped.
        /// </summary>
        private static IEnumerable<string> SplitQuoted(this string text, char[] delimiters, char quoteChar)
        {
	        bool inQuote = false;
	        char previousChar = '\0';
            StringBuilder nameValue = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                if (c == quoteChar)
                {
                    if (inQuote)
                        inQuote = false;
                    else
                    {
                        if (nameValue.Length > 0)
                            nameValue.Append(c);
                        if (nameValue.Length == 0 || previousChar == quoteChar)
                            inQuote = true;
                    }
                }
                else if (delimiters.Contains(c))
                {
                    if (inQuote)
                        nameValue.Append(c);
                    else
                        if (nameValue.Length > 0)
                    {
                        yield return nameValue.ToString();
                        nameValue.Clear();
                    }
                }
                else
                    nameValue.Append(c);

                previousChar = c;
            }
            if (nameValue.Length > 0)
                yield return nameValue.ToString();
        }
	}
}
