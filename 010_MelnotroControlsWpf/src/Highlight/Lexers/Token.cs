/*
 * Immutable span of matched text, with start index, length, type and brush, produced by tokenizing
 * and painted by FormattedTextAdapter.
 */
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Highlight.Lexers
{
	public class Token
	{
		public TokenType Type { get; }
		public SolidColorBrush HighlightBrush { get; }
		public int StartIndex { get; }
		public int Length { get; }
		public Token(int startIndex, int length, TokenType type, SolidColorBrush color)
		{
			StartIndex = startIndex;
			Length = length;
			Type = type;
			HighlightBrush = color;
		}
	}
}
