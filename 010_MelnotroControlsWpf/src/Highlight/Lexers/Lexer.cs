using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Melnotro.Controls.Wpf.Highlight.Lexers
{
	/// <summary>
	/// Splits an expression into coloured tokens using the grammar's rules in order.
	/// </summary>
	internal class Lexer : ILexer
	{
		private const char ControlSymbol = '\u0006';

		public IGrammar Grammar { get; }

		public Lexer(IGrammar grammar)
		{
			Grammar = grammar ?? throw new ArgumentNullException(nameof(grammar));
		}

		public IEnumerable<Token> Tokenize(string expression)
		{
			// Null and empty input are both rejected with ArgumentNullException.
			if (string.IsNullOrEmpty(expression))
			{
				throw new ArgumentNullException(nameof(expression));
			}

			var remainingStringIndex = 0;
			var length = expression.Length;

			var tokens = new List<Token>();
			var expressionSB = new StringBuilder(expression);
			var remainingString = expression;
			// Each pass takes the first rule that matches and adds its match length; the loop ends
			// once the matched lengths cover the whole input or no rule matches any more text.
			while (remainingStringIndex < length)
			{
				var matched = false;
				foreach (var rule in Grammar.Rules)
				{
					var match = rule.Regex.Match(remainingString);
					if (match.Success && match.Length > 0)
					{
						matched = true;
						remainingStringIndex += match.Length;

						// Matched text is overwritten with the same number of control characters,
						// so it cannot match again and later indexes still point into the original
						// expression.
						_ = expressionSB.Remove(match.Index, match.Length);
						_ = expressionSB.Insert(match.Index, new string(ControlSymbol, match.Length));

						tokens.Add(new Token(match.Index, match.Length, rule.Type, rule.HighlightColor));
						break;
					}
				}

				if (!matched)
				{
					break;
				}

				remainingString = expressionSB.ToString();
			}

			// Tokens arrive in rule order, not position order, so they are sorted before being
			// returned.
			return tokens.OrderBy(token => token.StartIndex);
		}
	}
}
