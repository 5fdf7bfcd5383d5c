/*
 * Builds lexical rules from XML. Each child of the root gives a token type, an ignore-case flag, a
 * regex and a highlight color. Rules keep document order, which is the order the lexer tries them.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Media;
using System.Xml.Linq;

namespace Melnotro.Controls.Wpf.Highlight.Lexers
{
	public class Grammar : IGrammar
	{
		private const string TokenType = nameof(TokenType);
		private const string IgnoreCase = nameof(IgnoreCase);
		private const string Expression = nameof(Expression);
		private const string HighlightColor = nameof(HighlightColor);

		public IEnumerable<LexicalRule> Rules { get; }

		public Grammar(XElement root)
		{
			var rules = new List<LexicalRule>();
			var xmlRules = root.Elements();
			foreach (var xmlRule in xmlRules)
			{
				// A rule is skipped when TokenType or IgnoreCase fails to parse. A missing child
				// element throws, because Element returns null.
				var isCanBeParsedTokenType = Enum.TryParse(xmlRule.Element(TokenType).Value, out TokenType tokenType);
				var isCanBeParsedIgnoreCase = bool.TryParse(xmlRule.Element(IgnoreCase).Value, out bool ignoreCase);
				if (isCanBeParsedTokenType && isCanBeParsedIgnoreCase)
				{
					var pattern = xmlRule.Element(Expression).Value.Trim();
					var regexOptions = ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;
					var regex = new Regex(pattern, regexOptions);
					// Accepts any string ColorConverter understands, e.g. "#FF0000" or "Red".
					var color = (Color)ColorConverter.ConvertFromString(xmlRule.Element(HighlightColor).Value.Trim());
					var solidColorBrush = new SolidColorBrush(color);
					rules.Add(new LexicalRule(tokenType, regex, ignoreCase, solidColorBrush));
				}
			}

			Rules = rules;
		}
	}
}
