/*
 * Lists standard sheet sizes and finds a descriptor by name or by size.
 */
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IStandardSheetSizeService
    {
        IEnumerable<SheetSizeDescriptor> Sizes { get; }

        SheetSizeDescriptor GetDescriptorByName(string name);

        SheetSizeDescriptor GetDescriptorBySize(Size size);
    }
}
