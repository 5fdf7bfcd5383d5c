/*
 * Records one part fitted into a component pin's cavity: its type, pin, part id and part name. The
 * parameter dictionary is stored as passed in and, unlike the other values, can be replaced after
 * construction.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

/// <summary>
/// Represents an en-2294 part cavity.
/// </summary>
public sealed class HarnessCavityPartInfo
{
    public HarnessCavityPartInfo(HarnessCavityPartType type, string pin, string partId, string partName, Dictionary<string, string> paramList)
    {
        Pin = pin;
        Type = type;
        PartId = partId;
        PartName = partName;
        Params = paramList;
    }

    public string Pin { get; }
    public string PartId { get; }
    public string PartName { get; }
    public Dictionary<string, string> Params { get; set; }
    public HarnessCavityPartType Type { get; }
}
