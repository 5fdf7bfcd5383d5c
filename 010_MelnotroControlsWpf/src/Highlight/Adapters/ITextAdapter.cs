/*
 * Receives the lexer tokens together with the original expression so that a text target can apply
 * them.
 */
using System.Collections.Generic;

using Melnotro.Controls.Wpf.Highlight.Lexers;

namespace Melnotro.Controls.Wpf.Highlight.Adapters;

public interface ITextAdapter
{
    void ProcessLexerTokens(IEnumerable<Token> tokens, string expression);
}
