/*
 * A net's name, type and color, set once by the constructor; Clone builds a new net from the same
 * three values.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardNet : ICloneable
    {
        public BoardNet(string name, string type, uint color)
        {
            Name = name;
            Type = type;
            Color = color;
        }
        public string Name { get; }
        public string Type { get; }
        uint Color { get; }

        public object Clone()
        {
            return new BoardNet(Name, Type, Color);
        }
    }
}
