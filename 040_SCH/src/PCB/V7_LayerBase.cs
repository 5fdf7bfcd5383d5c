/*
 * Holds a layer record of ten members and exposes it through IV7_Layer. MechanicalLayerPair and
 * the pad and via template helpers use it to turn untyped or interface layer values into records
 * and back, and its null-tolerant copy constructor is why their layer getters return an object
 * with default members instead of null.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class V7_LayerBase : IV7_Layer
{
    /// <summary>
    /// Members differ in width: ID and Ord are uint, Species, N, Flags and DEBUGV6LAYERVALIDIFZERO2
    /// are ushort, Genus, Family and DEBUGV6LAYERVALIDIFZERO1 are byte, and DEBUGV6LAYER is a
    /// TV6_Layer.
    /// </summary>
    private SV7_Layer data;
        
    public V7_LayerBase() {}
        
    public V7_LayerBase(SV7_Layer argVal)
    {
        data = argVal;
    }
        
    /// <summary>
    /// Copies each of the ten members through its getter, the debug members included, so a copy
    /// carries every member the interface exposes.
    /// </summary>
    public V7_LayerBase(IV7_Layer argVal)
    {
        if (argVal is null)
        {
            return;
        }
            
        data.ID = argVal.GetID();
        data.Species = argVal.GetSpecies();
        data.Genus = argVal.GetGenus();
        data.Family = argVal.GetFamily();
        data.Ord = argVal.GetOrd();
        data.N = argVal.GetN();
        data.Flags = argVal.GetFlags();
        data.DEBUGV6LAYER = argVal.GetDEBUGV6LAYER();
        data.DEBUGV6LAYERVALIDIFZERO1 = argVal.GetDEBUGV6LAYERVALIDIFZERO1();
        data.DEBUGV6LAYERVALIDIFZERO2 = argVal.GetDEBUGV6LAYERVALIDIFZERO2();
    }
    
    public SV7_Layer Data
    {
        get => data;
        set => data = value;
    }
    
    public uint ID
    {
        get => data.ID;
        set => data.ID = value;
    }
    
    public ushort Species
    {
        get => data.Species;
        set => data.Species = value;
    }
    
    public byte Genus
    {
        get => data.Genus;
        set => data.Genus = value;
    }
    
    public byte Family
    {
        get => data.Family;
        set => data.Family = value;
    }
    
    public uint Ord
    {
        get => data.Ord;
        set => data.Ord = value;
    }
    
    public ushort N
    {
        get => data.N;
        set => data.N = value;
    }
    
    public ushort Flags
    {
        get => data.Flags;
        set => data.Flags = value;
    }
    
    public TV6_Layer DEBUGV6LAYER
    {
        get => data.DEBUGV6LAYER;
        set => data.DEBUGV6LAYER = value;
    }
    
    public byte DEBUGV6LAYERVALIDIFZERO1
    {
        get => data.DEBUGV6LAYERVALIDIFZERO1;
        set => data.DEBUGV6LAYERVALIDIFZERO1 = value;
    }
    
    public ushort DEBUGV6LAYERVALIDIFZERO2
    {
        get => data.DEBUGV6LAYERVALIDIFZERO2;
        set => data.DEBUGV6LAYERVALIDIFZERO2 = value;
    }
    
    /// <summary>
    /// The Get methods are the IV7_Layer side of the same members the properties expose; both forms
    /// read the same field.
    /// </summary>
    public uint GetID()
    {
        return data.ID;
    }
    
    public ushort GetSpecies()
    {
        return data.Species;
    }
    
    public byte GetGenus()
    {
        return data.Genus;
    }
    
    public byte GetFamily()
    {
        return data.Family;
    }
    
    public uint GetOrd()
    {
        return data.Ord;
    }
    
    public ushort GetN()
    {
        return data.N;
    }
    
    public ushort GetFlags()
    {
        return data.Flags;
    }
    
    public TV6_Layer GetDEBUGV6LAYER()
    {
        return data.DEBUGV6LAYER;
    }

    public byte GetDEBUGV6LAYERVALIDIFZERO1()
    {
        return data.DEBUGV6LAYERVALIDIFZERO1;
    }    
    
    public ushort GetDEBUGV6LAYERVALIDIFZERO2()
    {
        return data.DEBUGV6LAYERVALIDIFZERO2;
    }
}
