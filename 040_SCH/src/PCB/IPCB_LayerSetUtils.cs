/*
 * Builds and combines layer sets without a set instance. It covers factories from one layer, a
 * transport set or an object, and the complement of one set. It also covers union, intersection,
 * disjointness and equality of two sets, predefined sets, and conversion to and from a string.
 * Every member is hidden from editor completion. Every set-valued member returns object, so
 * results must be cast to IPCB_LayerSet before its calls can be used.
 */
using System.Runtime.InteropServices;
using DXP;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerSetUtils
    {
        [DispId(0x7B4A8)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Factory(IV7_Layer argL);
        /// <summary>
        /// Internal_Factory_1 and Internal_Factory_2 share the same signature: an ITransportSet in
        /// and an object out. They differ only in parameter name and DispId, so callers choose
        /// between them by DispId.
        /// </summary>
        [DispId(0x7B4A9)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Factory_1(ITransportSet argLs);
        [DispId(0x7B4AA)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Factory_2(ITransportSet argLayerSet);
        [DispId(0x7B4AB)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Factory_3(object argL);
        /// <summary>
        /// Complement takes one set, while Union and Intersection take two. This mirrors the
        /// IPCB_LayerSet members of the same names, where the set itself is the implicit first
        /// operand.
        /// </summary>
        [DispId(0x7B4AC)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Complement(object argSetA);
        [DispId(0x7B4AD)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Union(object argSetA, object argSetB);
        [DispId(0x7B4AE)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Intersection(object argSetA, object argSetB);
        /// <summary>
        /// AreDisjoint and Equal take both sets as object and return a bool, so they need no cast.
        /// IPCB_LayerSet.EqualTo is the other way to compare two sets.
        /// </summary>
        [DispId(0x7B4AF)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] bool AreDisjoint(object argSetA, object argSetB);
        [DispId(0x7B4B0)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] bool Equal(object argSetA, object argSetB);
        [DispId(0x7B4B1)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_EmptySet();
        /// <summary>
        /// The predefined sets, from here to Internal_MechanicalLayers, take no arguments, and each
        /// returns a set as an untyped object.
        /// </summary>
        [DispId(0x7B4B2)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_NonEditableLayers();
        [DispId(0x7B4B3)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_CreateLayerSet();
        [DispId(0x7B4B4)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_InternalPlaneLayers();
        [DispId(0x7B4B5)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_AllLayers();
        [DispId(0x7B4B6)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_SignalLayers();
        [DispId(0x7B4B7)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_StandardLayers();
        [DispId(0x7B4B8)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_MechanicalLayers();
        /// <summary>
        /// The string-to-set direction of SerializeToString: it takes a string and returns a set as
        /// an object.
        /// </summary>
        [DispId(0x7B4B9)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_SerializeFromString(string argStr);
        [DispId(0x7B4BA)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] string SerializeToString(object argLayerSet);
    }
}
