/*
 * Holds two layer records and exposes them through IMechanicalLayerPair, converting between
 * records and IV7_Layer objects with V7_LayerBase in both directions.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class MechanicalLayerPair : IMechanicalLayerPair
{
    private SMechanicalLayerPair data;
        
    public MechanicalLayerPair() {}

    public MechanicalLayerPair(SMechanicalLayerPair argVal)
    {
        data = argVal;
    }
    
    /// <summary>
    /// A null pair leaves both layers at their default; a null layer from a non-null pair passes
    /// V7_LayerBase's null check and stays default.
    /// </summary>
    public MechanicalLayerPair(IMechanicalLayerPair argVal)
    {
        if (argVal is null)
        {
            return;
        }
            
        data.Layer1 = new V7_LayerBase(argVal.GetLayer1()).Data;
        data.Layer2 = new V7_LayerBase(argVal.GetLayer2()).Data;
    }

    public SMechanicalLayerPair Data
    {
        get => data;
        set => data = value;
    }
    
    public SV7_Layer Layer1
    {
        get => data.Layer1;
        set => data.Layer1 = value;
    }
    
    public SV7_Layer Layer2
    {
        get => data.Layer2;
        set => data.Layer2 = value;
    }

    /// <summary>
    /// Each call returns a new V7_LayerBase around the stored record.
    /// </summary>
    public IV7_Layer GetLayer1()
    {
        return new V7_LayerBase(data.Layer1);
    }
    
    public IV7_Layer GetLayer2()
    {
        return new V7_LayerBase(data.Layer2);
    }
}
