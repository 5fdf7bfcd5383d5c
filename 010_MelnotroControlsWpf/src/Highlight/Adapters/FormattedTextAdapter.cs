/*
 * Paints lexer output onto a FormattedText by setting each token's brush over its start index and
 * length. Token offsets must fall within the formatted text.
 */
using Melnotro.Controls.Wpf.Highlight.Lexers;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Highlight.Adapters
{
	public class FormattedTextAdapter : ITextAdapter
	{
		private readonly FormattedText formattedText;

		public FormattedTextAdapter(FormattedText formattedText)
		{
			this.formattedText = formattedText;
		}

		public void ProcessLexerTokens(IEnumerable<Token> tokens, string expression)
		{
			foreach (var token in tokens)
			{
				formattedText.SetForegroundBrush(token.HighlightBrush, token.StartIndex, token.Length);
			}
		}
	}
}
