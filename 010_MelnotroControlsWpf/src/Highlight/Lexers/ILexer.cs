/*
 * Splits an expression string into a sequence of tokens.
 */
using System.Collections.Generic;

namespace Melnotro.Controls.Wpf.Highlight.Lexers;

public interface ILexer
{
    IEnumerable<Token> Tokenize(string expression);
}
