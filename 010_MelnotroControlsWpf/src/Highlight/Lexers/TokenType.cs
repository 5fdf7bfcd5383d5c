/*
 * Token categories produced by lexing, with Unknown for text that fits no other category.
 */
namespace Melnotro.Controls.Wpf.Highlight.Lexers;

public enum TokenType
{
    Comment,
    Number,
    String,
    Whitespace,
    Keyword,
    Identifier,
    Unknown
}
