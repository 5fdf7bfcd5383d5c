using System.Runtime.InteropServices;

namespace PCB;

/// <summary>
/// A V7 layer with the layer tests plug-ins ask of it (used by 029 and 037; no file declared it).
/// SV7_Layer lays the V6 layer over the low byte of the 32-bit ID and marks it valid when the three
/// upper bytes (DEBUGV6LAYERVALIDIFZERO1/2) are zero, so a V6 layer's V7 ID is its TV6_Layer value.
/// The tests below classify layers through that V6 layer. Layers that exist only in V7 (upper bytes
/// set) are told apart by Species/Genus/Family in the host; that table is not in the project, so
/// such layers answer false to every Is* test, and the tests for V7-only kinds (IsDielectricLayer,
/// IsCoverlayOutlineLayer, IsCoverlayOutlineTopLayer) are not written.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public class V7_Layer : V7_LayerBase
{
    public V7_Layer() {}

    public V7_Layer(SV7_Layer argVal) : base(argVal) {}

    public V7_Layer(IV7_Layer argVal) : base(argVal) {}

    public V7_Layer(TV6_Layer argLayer)
    {
        ID = (uint)argLayer;
    }

    public V7_Layer(uint argID)
    {
        ID = argID;
    }

    /// <summary>
    /// Rebuilds a layer from the integer its ID was saved as.
    /// </summary>
    public V7_Layer CreateFromIntegerForSave(int argValue)
    {
        return new V7_Layer(unchecked((uint)argValue));
    }

    public V7_Layer TopLayer() => new V7_Layer(TV6_Layer.eV6_TopLayer);

    public V7_Layer BottomLayer() => new V7_Layer(TV6_Layer.eV6_BottomLayer);

    /// <summary>
    /// True when the ID carries a V6 layer (its three upper bytes are zero).
    /// </summary>
    public bool IsV6Layer() => (ID & 0xFFFFFF00u) == 0;

    /// <summary>
    /// The V6 layer of this layer; eV6_NoLayer for a layer that exists only in V7.
    /// </summary>
    public TV6_Layer V6Layer() => IsV6Layer() ? (TV6_Layer)ID : TV6_Layer.eV6_NoLayer;

    private bool IsIn(TV6_Layer argFirst, TV6_Layer argLast)
    {
        TV6_Layer layer = V6Layer();
        return layer >= argFirst && layer <= argLast;
    }

    private bool IsOneOf(TV6_Layer argA, TV6_Layer argB)
    {
        TV6_Layer layer = V6Layer();
        return layer == argA || layer == argB;
    }

    public bool IsSignalLayer() => IsIn(TV6_Layer.eV6_TopLayer, TV6_Layer.eV6_BottomLayer);

    public bool IsMidLayer() => IsIn(TV6_Layer.eV6_MidLayer1, TV6_Layer.eV6_MidLayer30);

    public bool IsInternalPlaneLayer() => IsIn(TV6_Layer.eV6_InternalPlane1, TV6_Layer.eV6_InternalPlane16);

    /// <summary>
    /// Copper layers: signal layers and internal planes.
    /// </summary>
    public bool IsElectricalLayer() => IsSignalLayer() || IsInternalPlaneLayer();

    public bool IsOverlayLayer() => IsOneOf(TV6_Layer.eV6_TopOverlay, TV6_Layer.eV6_BottomOverlay);

    public bool IsPasteMaskLayer() => IsOneOf(TV6_Layer.eV6_TopPaste, TV6_Layer.eV6_BottomPaste);

    public bool IsSolderMaskLayer() => IsOneOf(TV6_Layer.eV6_TopSolder, TV6_Layer.eV6_BottomSolder);

    public bool IsTopSolder() => V6Layer() == TV6_Layer.eV6_TopSolder;

    public bool IsBottomSolder() => V6Layer() == TV6_Layer.eV6_BottomSolder;

    public bool IsMechanicalLayer() => IsIn(TV6_Layer.eV6_Mechanical1, TV6_Layer.eV6_Mechanical16);

    public bool IsKeepOutLayer() => V6Layer() == TV6_Layer.eV6_KeepOutLayer;

    public bool IsMultiLayer() => V6Layer() == TV6_Layer.eV6_MultiLayer;

    public bool IsTopLayer() => V6Layer() == TV6_Layer.eV6_TopLayer;

    public bool IsBottomLayer() => V6Layer() == TV6_Layer.eV6_BottomLayer;

    public bool IsTopSideLayer()
    {
        TV6_Layer layer = V6Layer();
        return layer == TV6_Layer.eV6_TopLayer || layer == TV6_Layer.eV6_TopOverlay
            || layer == TV6_Layer.eV6_TopPaste || layer == TV6_Layer.eV6_TopSolder;
    }

    public bool IsBottomSideLayer()
    {
        TV6_Layer layer = V6Layer();
        return layer == TV6_Layer.eV6_BottomLayer || layer == TV6_Layer.eV6_BottomOverlay
            || layer == TV6_Layer.eV6_BottomPaste || layer == TV6_Layer.eV6_BottomSolder;
    }
}
