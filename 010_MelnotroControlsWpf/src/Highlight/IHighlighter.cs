/*
 * Highlighting contract: exposes its lexer and highlights an expression by passing the results to
 * a text adapter.
 */
using Melnotro.Controls.Wpf.Highlight.Adapters;
using Melnotro.Controls.Wpf.Highlight.Lexers;

namespace Melnotro.Controls.Wpf.Highlight;

public interface IHighlighter
{
    ILexer Lexer { get; }

    void Highlight(string expression, ITextAdapter textAdapter);
}
