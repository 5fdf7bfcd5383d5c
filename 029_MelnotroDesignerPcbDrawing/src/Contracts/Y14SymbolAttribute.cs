using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The character of the Y14.5 symbol font that draws an enum value (a tolerance modifier).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class Y14SymbolAttribute : Attribute
    {
        public Y14SymbolAttribute(char symbol)
        {
            Symbol = symbol;
        }

        public char Symbol { get; }
    }
}
