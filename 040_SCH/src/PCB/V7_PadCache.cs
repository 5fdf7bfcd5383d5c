/*
 * Holds a pad settings record of twenty-one members behind IV7_PadCache: eleven setting values and
 * ten TCacheState members whose names end in Valid. Most values have a matching state, such as
 * ReliefAirGap with ReliefAirGapValid, but SolderMaskBottomExpansion and UseSeparateExpansions
 * have none and PlanesValid has no value of its own. The class only stores these members; no
 * property or Get method looks at a state before returning a value, so deciding whether a value
 * may be used is left to the caller.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class V7_PadCache : IV7_PadCache
{
    /// <summary>
    /// Every property and Get method reads or writes one member of this field; this class does not
    /// change the matching state when a value is set, nor the value when a state is set.
    /// </summary>
    private SV7_PadCache data;

    public V7_PadCache()
    {
    }

    public V7_PadCache(SV7_PadCache argVal)
    {
        data = argVal;
    }

    /// <summary>
    /// A null source returns early, leaving all twenty-one members at their default. Otherwise each
    /// member is copied through its getter, states included, so the copy keeps which values the
    /// source marked with which state.
    /// </summary>
    public V7_PadCache(IV7_PadCache argVal)
    {
        if (argVal is null)
        {
            return;
        }

        data.PlaneConnectionStyle = argVal.GetPlaneConnectionStyle();
        data.ReliefConductorWidth = argVal.GetReliefConductorWidth();
        data.ReliefEntries = argVal.GetReliefEntries();
        data.ReliefAirGap = argVal.GetReliefAirGap();
        data.PowerPlaneReliefExpansion = argVal.GetPowerPlaneReliefExpansion();
        data.PowerPlaneClearance = argVal.GetPowerPlaneClearance();
        data.PasteMaskExpansion = argVal.GetPasteMaskExpansion();
        data.SolderMaskExpansion = argVal.GetSolderMaskExpansion();
        data.PlaneConnectionStyleValid = argVal.GetPlaneConnectionStyleValid();
        data.ReliefConductorWidthValid = argVal.GetReliefConductorWidthValid();
        data.ReliefEntriesValid = argVal.GetReliefEntriesValid();
        data.ReliefAirGapValid = argVal.GetReliefAirGapValid();
        data.PowerPlaneReliefExpansionValid = argVal.GetPowerPlaneReliefExpansionValid();
        data.PasteMaskExpansionValid = argVal.GetPasteMaskExpansionValid();
        data.SolderMaskExpansionValid = argVal.GetSolderMaskExpansionValid();
        data.PowerPlaneClearanceValid = argVal.GetPowerPlaneClearanceValid();
        // PlanesValid is copied here alongside the per-setting states although no value member
        // pairs with it.
        data.PlanesValid = argVal.GetPlanesValid();
        // ViaHeight and its state are copied together here; each line writes a distinct member, so
        // the order of these copies has no effect on the result.
        data.ViaHeight = argVal.GetViaHeight();
        data.ViaHeightValid = argVal.GetViaHeightValid();
        // The last two members have no state member, so they are copied as plain values.
        data.SolderMaskBottomExpansion = argVal.GetSolderMaskBottomExpansion();
        data.UseSeparateExpansions = argVal.GetUseSeparateExpansions();
    }

    /// <summary>
    /// Data gets and sets the whole record at once, the counterpart of the record constructor.
    /// </summary>
    public SV7_PadCache Data
    {
        get => data;
        set => data = value;
    }

    public TPlaneConnectionStyle PlaneConnectionStyle
    {
        get => data.PlaneConnectionStyle;
        set => data.PlaneConnectionStyle = value;
    }

    public int ReliefConductorWidth
    {
        get => data.ReliefConductorWidth;
        set => data.ReliefConductorWidth = value;
    }

    /// <summary>
    /// ReliefEntries is a short, narrower than the int used by the other numeric settings, so
    /// values outside the short range cannot be stored here.
    /// </summary>
    public short ReliefEntries
    {
        get => data.ReliefEntries;
        set => data.ReliefEntries = value;
    }

    public int ReliefAirGap
    {
        get => data.ReliefAirGap;
        set => data.ReliefAirGap = value;
    }

    public int PowerPlaneReliefExpansion
    {
        get => data.PowerPlaneReliefExpansion;
        set => data.PowerPlaneReliefExpansion = value;
    }

    public int PowerPlaneClearance
    {
        get => data.PowerPlaneClearance;
        set => data.PowerPlaneClearance = value;
    }

    public int PasteMaskExpansion
    {
        get => data.PasteMaskExpansion;
        set => data.PasteMaskExpansion = value;
    }

    public int SolderMaskExpansion
    {
        get => data.SolderMaskExpansion;
        set => data.SolderMaskExpansion = value;
    }

    /// <summary>
    /// From here the states follow the same order as the values above, except that
    /// PowerPlaneClearanceValid comes after SolderMaskExpansionValid rather than after the relief
    /// expansion state.
    /// </summary>
    public TCacheState PlaneConnectionStyleValid
    {
        get => data.PlaneConnectionStyleValid;
        set => data.PlaneConnectionStyleValid = value;
    }

    public TCacheState ReliefConductorWidthValid
    {
        get => data.ReliefConductorWidthValid;
        set => data.ReliefConductorWidthValid = value;
    }

    public TCacheState ReliefEntriesValid
    {
        get => data.ReliefEntriesValid;
        set => data.ReliefEntriesValid = value;
    }

    public TCacheState ReliefAirGapValid
    {
        get => data.ReliefAirGapValid;
        set => data.ReliefAirGapValid = value;
    }

    public TCacheState PowerPlaneReliefExpansionValid
    {
        get => data.PowerPlaneReliefExpansionValid;
        set => data.PowerPlaneReliefExpansionValid = value;
    }

    public TCacheState PasteMaskExpansionValid
    {
        get => data.PasteMaskExpansionValid;
        set => data.PasteMaskExpansionValid = value;
    }

    public TCacheState SolderMaskExpansionValid
    {
        get => data.SolderMaskExpansionValid;
        set => data.SolderMaskExpansionValid = value;
    }

    public TCacheState PowerPlaneClearanceValid
    {
        get => data.PowerPlaneClearanceValid;
        set => data.PowerPlaneClearanceValid = value;
    }

    public TCacheState PlanesValid
    {
        get => data.PlanesValid;
        set => data.PlanesValid = value;
    }

    public int ViaHeight
    {
        get => data.ViaHeight;
        set => data.ViaHeight = value;
    }

    public TCacheState ViaHeightValid
    {
        get => data.ViaHeightValid;
        set => data.ViaHeightValid = value;
    }

    public int SolderMaskBottomExpansion
    {
        get => data.SolderMaskBottomExpansion;
        set => data.SolderMaskBottomExpansion = value;
    }

    /// <summary>
    /// UseSeparateExpansions is the only bool member; it is stored and returned as given, with no
    /// effect on the expansion values in this class.
    /// </summary>
    public bool UseSeparateExpansions
    {
        get => data.UseSeparateExpansions;
        set => data.UseSeparateExpansions = value;
    }

    /// <summary>
    /// The Get methods below return the same members as the properties above, in the same order,
    /// and are the members the copy constructor reads from another IV7_PadCache.
    /// </summary>
    public TPlaneConnectionStyle GetPlaneConnectionStyle()
    {
        return data.PlaneConnectionStyle;
    }

    public int GetReliefConductorWidth()
    {
        return data.ReliefConductorWidth;
    }

    public short GetReliefEntries()
    {
        return data.ReliefEntries;
    }

    public int GetReliefAirGap()
    {
        return data.ReliefAirGap;
    }

    public int GetPowerPlaneReliefExpansion()
    {
        return data.PowerPlaneReliefExpansion;
    }

    public int GetPowerPlaneClearance()
    {
        return data.PowerPlaneClearance;
    }

    public int GetPasteMaskExpansion()
    {
        return data.PasteMaskExpansion;
    }

    public int GetSolderMaskExpansion()
    {
        return data.SolderMaskExpansion;
    }

    public TCacheState GetPlaneConnectionStyleValid()
    {
        return data.PlaneConnectionStyleValid;
    }

    public TCacheState GetReliefConductorWidthValid()
    {
        return data.ReliefConductorWidthValid;
    }

    public TCacheState GetReliefEntriesValid()
    {
        return data.ReliefEntriesValid;
    }

    public TCacheState GetReliefAirGapValid()
    {
        return data.ReliefAirGapValid;
    }

    public TCacheState GetPowerPlaneReliefExpansionValid()
    {
        return data.PowerPlaneReliefExpansionValid;
    }

    public TCacheState GetPasteMaskExpansionValid()
    {
        return data.PasteMaskExpansionValid;
    }

    public TCacheState GetSolderMaskExpansionValid()
    {
        return data.SolderMaskExpansionValid;
    }

    public TCacheState GetPowerPlaneClearanceValid()
    {
        return data.PowerPlaneClearanceValid;
    }

    public TCacheState GetPlanesValid()
    {
        return data.PlanesValid;
    }

    public int GetViaHeight()
    {
        return data.ViaHeight;
    }

    public TCacheState GetViaHeightValid()
    {
        return data.ViaHeightValid;
    }

    public int GetSolderMaskBottomExpansion()
    {
        return data.SolderMaskBottomExpansion;
    }

    public bool GetUseSeparateExpansions()
    {
        return data.UseSeparateExpansions;
    }
}
