/*
 * Holds per-component harness data keyed by designator: a list of associated parts and, for each
 * pin, a list of cavity parts. Both collections are created on first add, so they stay null for a
 * component that has none. A pin can be registered as empty with a null list. The lookup methods
 * return null alike for a missing pin, a null list and a missing part type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public class HarnessComponentInfo
{
    public HarnessComponentInfo(string designator)
    {
        Designator = designator;
    }

    public string Designator { get; }
    
    public List<string> AssociatedParts { get; set; }
    public Dictionary<string, List<HarnessCavityPartInfo>> PartCavities { get; set; }
    
    /// <summary>
    /// A value of -1 means the count has not been computed yet. After the first call, the cached
    /// value is returned even if a different wire list is passed.
    /// </summary>
    private int connectedPinsCount = -1;

    public int GetConnectedPinsCount(WireListInformation wires)
    {
        if (connectedPinsCount < 0)
        {
            // Counts wires with this designator at either end, so a wire from the component back
            // to itself counts once.
            connectedPinsCount = wires.Wires.Count(w => w.FromComponent == Designator || w.ToComponent == Designator);
        }

        return connectedPinsCount;
    }
    
    public void AddAssociatedPart(string part)
    {
        // Lazy init
        AssociatedParts ??= new List<string>();
        AssociatedParts.Add(part);
    }
    
    public void AddPartCavity(string pin, string cavityId, string cavityName, HarnessCavityPartType cavityType, Dictionary<string, string> paramList)
    {
        AddPartCavity(new HarnessCavityPartInfo(cavityType, pin, cavityId, cavityName, paramList));
    }
    
    public void AddPartCavity(HarnessCavityPartInfo info)
    {
        // Lazy init
        PartCavities ??= new Dictionary<string, List<HarnessCavityPartInfo>>();
        
        // Kettő vagy több crimp is lehet -> ezért tömböt tárolok, de AD-ben mintha csak 1-es lenne a crimp paraméter  
        
        if (!PartCavities.TryGetValue(info.Pin, out var cavityInfo))
        {
            cavityInfo = new List<HarnessCavityPartInfo>();
            PartCavities.Add(info.Pin, cavityInfo);
        }
        
        // A pin first added through AddPartEmptyCavity holds a null list, which is replaced here
        // so the part can be stored.
        if (cavityInfo == null)
        {
            cavityInfo = new List<HarnessCavityPartInfo>();
            PartCavities[info.Pin] = cavityInfo;
        }
        
        // Several parts of the same type may share a pin, and the lookups return the first one
        // added.
        cavityInfo.Add(info);
    }

    /// <summary>
    /// Add an empty cavity - AKA without EN-2294 parameter block
    /// </summary>
    public void AddPartEmptyCavity(string pin)
    {
        // Lazy init
        PartCavities ??= new Dictionary<string, List<HarnessCavityPartInfo>>();
        
        // Empty cavity info, if not exists:
        if (!PartCavities.TryGetValue(pin, out _))
        {
            // Stores null as a marker that the pin exists without any cavity parts. An existing
            // entry, with or without parts, is left untouched.
            PartCavities.Add(pin, null);
        }
    }

    public string GetPartCavityName(HarnessCavityPartType type, string pin)
    {
        if (PartCavities != null && PartCavities.TryGetValue(pin, out var cavityInfo))
        {
            return cavityInfo?.FirstOrDefault(cavity => cavity.Type == type)?.PartName;
        }

        return null;
    }

    public string GetPartCavityParam(HarnessCavityPartType type, string pin, string name)
    {
        if (PartCavities != null && PartCavities.TryGetValue(pin, out var cavityInfo))
        {
            // Takes the parameters of the first part of the requested type; a missing name also
            // yields null.
            var paramList = cavityInfo?.FirstOrDefault(cavity => cavity.Type == type)?.Params;
            if (paramList == null)
            {
                return null;
            }
        
            if (paramList.TryGetValue(name, out var paramValue))
            {
                return paramValue;
            }
        }

        return null;
    }
}
