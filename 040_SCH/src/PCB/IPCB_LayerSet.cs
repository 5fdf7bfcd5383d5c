/*
 * Models a set of layers. It can test membership and add or remove one layer, a DXP.ITransportSet
 * or a whole class of layers. It also forms the complement, intersection and union with another
 * set, tests for empty, all or finite, compares, copies, iterates and writes itself to a string.
 * The hidden members that produce a set return object rather than IPCB_LayerSet. A result must
 * therefore be cast before these calls can be made on it.
 */
using System.Runtime.InteropServices;
using DXP;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerSet
    {
        /// <summary>
        /// Single-layer membership and the Include and Exclude calls all take an IV7_Layer, the
        /// same type that IPCB_LayerIterator.Internal_Layer returns.
        /// </summary>
        [DispId(0x7B47C)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] bool Contains(IV7_Layer argL);
        [DispId(0x7B47D)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Include(IV7_Layer argL);
        [DispId(0x7B47E)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Exclude(IV7_Layer argL);
        [DispId(0x7B47F)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Exclude_1(ITransportSet argLayerSet);
        [DispId(0x7B480)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_ExcludeAllLayers();
        [DispId(0x7B481)] bool IsFinite();
        /// <summary>
        /// Internal_LayerIterator returns an untyped iterator object. Internal_GetFirstLayer
        /// returns one IV7_Layer directly, without a cursor.
        /// </summary>
        [DispId(0x7B482)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_LayerIterator();
        [DispId(0x7B483)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] IV7_Layer Internal_GetFirstLayer();
        [DispId(0x7B484)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_ExcludeSignalLayers();
        [DispId(0x7B485)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_ExcludeMechanicalLayers();
        [DispId(0x7B486)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_ExcludeInternalPlaneLayers();
        [DispId(0x7B487)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_IncludeSignalLayers();
        [DispId(0x7B488)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_IncludeMiscLayers();
        [DispId(0x7B489)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_IncludeMechanicalLayers();
        [DispId(0x7B48A)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_IncludeInternalPlaneLayers();
        [DispId(0x7B48B)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_IncludeStandardLayers();
        [DispId(0x7B48C)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_IncludeAllLayers();
        [DispId(0x7B48D)] bool ContainsInternalPlaneLayers();
        /// <summary>
        /// Complement takes no argument, while Intersection and Union take the other set as an
        /// object. IPCB_LayerSetUtils offers the same three operations with every operand passed
        /// explicitly.
        /// </summary>
        [DispId(0x7B48E)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Complement();
        [DispId(0x7B48F)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Intersection(object argLayerSet);
        [DispId(0x7B490)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Union(object argLayerSet);
        /// <summary>
        /// IsAllLayers, IsEmpty and IsFinite are the whole-set tests, and each returns a bool.
        /// </summary>
        [DispId(0x7B491)] bool IsAllLayers();
        [DispId(0x7B492)] bool IsEmpty();
        [DispId(0x7B493)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Replicate();
        /// <summary>
        /// Giving ToString a DispId puts it on the dispatch interface. It is a separate member from
        /// SerializeToString, at DispId 0x7B494 rather than 0x7B497.
        /// </summary>
        [DispId(0x7B494)] string ToString();
        /// <summary>
        /// EqualTo accepts the other set as an object, and EqualTo_1 accepts a DXP.ITransportSet.
        /// The suffix separates the two because COM dispatch cannot overload.
        /// </summary>
        [DispId(0x7B495)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] bool EqualTo(object argLayerSet);
        [DispId(0x7B496)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] bool EqualTo_1(DXP.ITransportSet argLayerSet);
        /// <summary>
        /// Writes the set as a string. IPCB_LayerSetUtils.Internal_SerializeFromString goes the
        /// other way, from a string to a set object.
        /// </summary>
        [DispId(0x7B497)] string SerializeToString();
    }
}
