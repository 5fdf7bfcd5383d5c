using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A standard sheet size (A4, B, ...) by name.
    /// </summary>
    public class SheetSizeDescriptor
    {
        public SheetSizeDescriptor(string name, Size size)
        {
            Name = name;
            Size = size;
        }

        public string Name { get; }
        public Size Size { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
