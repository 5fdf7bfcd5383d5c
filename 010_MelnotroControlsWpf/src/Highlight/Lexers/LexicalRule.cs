/*
 * Immutable rule pairing a token type with the regex that recognizes it and the brush for its
 * matches. IgnoreCase records the option the regex was built with.
 */
using System.Text.RegularExpressions;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Highlight.Lexers
{
	public class LexicalRule
	{
		public TokenType Type { get; }
		public Regex Regex { get; }
		public SolidColorBrush HighlightColor { get; }
		public bool IgnoreCase { get; }
		public LexicalRule(TokenType tokenType, Regex regex, bool ignoreCase, SolidColorBrush highlightColor)
		{
			Type = tokenType;
			Regex = regex;
			IgnoreCase = ignoreCase;
			HighlightColor = highlightColor;
		}
	}
}
