/*
 * Keeps the full wire list and, alongside it, the subset of wires whose IncludeCut flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public class WireListInformation
{
    private List<HarnessWireInfo> wires = new();
    public List<HarnessWireInfo> Wires
    {
        get => wires;
        // Assigning a new list rebuilds VisibleWires from it. Wires added directly to the returned
        // list bypass AddWire, so VisibleWires does not include them.
        set
        {
            wires = value;
            this.VisibleWires = value.Where(x => x.IncludeCut).ToList();
        }
    }

    public void AddWire(HarnessWireInfo wireInfo)
    {
        Wires.Add(wireInfo);
        if (wireInfo.IncludeCut)
        {
            this.VisibleWires.Add(wireInfo);
        }
    }
    
    public List<HarnessWireInfo> VisibleWires { get; private set; } = new List<HarnessWireInfo>();
    
    /// <summary>
    /// Parameter names compare without regard to letter case.
    /// </summary>
    public HashSet<string> WireParameterNames { get; set; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
}
