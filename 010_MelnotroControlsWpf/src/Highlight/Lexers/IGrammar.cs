/*
 * Supplies the sequence of lexical rules that make up a grammar.
 */
using System.Collections.Generic;

namespace Melnotro.Controls.Wpf.Highlight.Lexers;

public interface IGrammar
{
    IEnumerable<LexicalRule> Rules { get; }
}
