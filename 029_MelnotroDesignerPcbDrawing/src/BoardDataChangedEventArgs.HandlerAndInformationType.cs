/*
 * Declares the handler signature for board-data change events, plus a flags enum whose bits
 * combine to say which kinds of board data changed.
 */
using System;

namespace Melnotro.Designer.PcbDrawing;

public delegate void BoardDataChangedEventHandler(object sender, BoardDataChangedEventArgs e);

[Flags]
public enum BoardDataInformationType
{
    None = 0,
    Assembly = 0x1,
    Fabrication = 0x2,
    LayersGeometry = 0x4,
    Projection = 0x8,
    LayersStack = 0x10,
    Drills = 0x20,
    BillOfMaterials = 0x40,
    Parameters = 0x80,
    Harness = 0x100,
    Mba = 0x200
}
