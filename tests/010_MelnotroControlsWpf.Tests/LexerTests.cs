using System;
using System.Linq;
using System.Xml.Linq;
using Melnotro.Controls.Wpf.Highlight.Lexers;
using Xunit;

namespace Melnotro.Controls.Wpf.Tests
{
    /// <summary>
    /// The syntax-highlight lexer over a grammar read from XML: each pass takes the first rule in
    /// document order that matches, and the tokens come back in text order.
    /// </summary>
    public class LexerTests
    {
        private static readonly XElement GrammarXml = XElement.Parse(@"
<Grammar>
  <Rule><TokenType>Keyword</TokenType><IgnoreCase>true</IgnoreCase><Expression>\bAND\b</Expression><HighlightColor>Blue</HighlightColor></Rule>
  <Rule><TokenType>Number</TokenType><IgnoreCase>false</IgnoreCase><Expression>\d+</Expression><HighlightColor>#FF008000</HighlightColor></Rule>
  <Rule><TokenType>Whitespace</TokenType><IgnoreCase>false</IgnoreCase><Expression>\s+</Expression><HighlightColor>White</HighlightColor></Rule>
  <Rule><TokenType>Bogus</TokenType><IgnoreCase>false</IgnoreCase><Expression>.</Expression><HighlightColor>Red</HighlightColor></Rule>
  <Rule><TokenType>Identifier</TokenType><IgnoreCase>false</IgnoreCase><Expression>\w+</Expression><HighlightColor>Black</HighlightColor></Rule>
</Grammar>");

        private static ILexer NewLexer(IGrammar grammar)
        {
            // The lexer is internal to the part; it is made the way the part's highlighter makes it.
            var type = typeof(IGrammar).Assembly.GetType("Melnotro.Controls.Wpf.Highlight.Lexers.Lexer");
            return (ILexer)Activator.CreateInstance(type, grammar);
        }

        [WpfFact]
        public void Text_yields_tokens_in_text_order_with_the_first_matching_rule()
        {
            var grammar = new Grammar(GrammarXml);
            var tokens = NewLexer(grammar).Tokenize("width and 12").ToList();

            // The rule with an unknown token type is dropped, so "." never swallows characters.
            Assert.Equal(4, grammar.Rules.Count());
            Assert.Equal(new[] { TokenType.Identifier, TokenType.Whitespace, TokenType.Keyword, TokenType.Whitespace, TokenType.Number },
                tokens.Select(t => t.Type));
            Assert.Equal(new[] { 0, 5, 6, 9, 10 }, tokens.Select(t => t.StartIndex));
            Assert.Equal(2, tokens.Last().Length);
        }

        [WpfFact]
        public void Empty_text_is_refused()
        {
            Assert.Throws<ArgumentNullException>(() => NewLexer(new Grammar(GrammarXml)).Tokenize(string.Empty).ToList());
        }

        [WpfFact]
        public void A_character_no_rule_matches_is_left_out_and_the_rest_is_tokenized()
        {
            var lexer = NewLexer(new Grammar(GrammarXml));
            var run = System.Threading.Tasks.Task.Run(() => lexer.Tokenize("width + 12").ToList());

            Assert.True(run.Wait(5000));
            Assert.Equal(new[] { 0, 5, 7, 8 }, run.Result.Select(t => t.StartIndex));
        }
    }
}
