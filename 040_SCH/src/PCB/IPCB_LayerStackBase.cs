/*
 * Names and identifies a layer stack and lets callers count and walk its layers. The walk can be
 * narrowed by an int argT and by start and stop objects. It also holds a flex flag and gives the
 * top and bottom Z positions of a given layer.
 */
using System.Runtime.InteropServices;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerStackBase
    {
        [DispId(0x7C1FC)] string GetState_Name();
        [DispId(0x7C1FD)] void SetState_Name(string argName);
        [DispId(0x7C1FE)] string ID();
        [DispId(0x7C1FF)] int StateID();
        /// <summary>
        /// Count, Count_1 and Count_2 add arguments step by step: none, then argT, then argT with
        /// argStart and argStop. Internal_Iterator, _1 and _2 follow the same pattern.
        /// </summary>
        [DispId(0x7C200)] int Count();
        [DispId(0x7C201)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Count_1(int argT);
        [DispId(0x7C202)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Count_2(int argT, object argStart, object argStop);
        [DispId(0x7C203)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Iterator();
        [DispId(0x7C204)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Iterator_1(int argT);
        [DispId(0x7C205)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Iterator_2(int argT, object argStart, object argStop);
        /// <summary>
        /// Internal_First, Internal_Last, Internal_Next and Internal_Previous walk the stack
        /// without an iterator object. Next and Previous take the current layer as argRefLayer, so
        /// a caller feeds each result back in to step along the stack.
        /// </summary>
        [DispId(0x7C206)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_First(int argT);
        [DispId(0x7C207)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Last(int argT);
        [DispId(0x7C208)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Next(int argT, object argRefLayer);
        [DispId(0x7C209)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Previous(int argT, object argRefLayer);
        /// <summary>
        /// The flex setter's DispId, 0x7C3A7, is one below its getter's, 0x7C3A8. That is the
        /// reverse of the getter-first order used by Name.
        /// </summary>
        [DispId(0x7C3A7)] void SetState_IsFlex(bool argValue);
        [DispId(0x7C3A8)] bool GetState_IsFlex();
        /// <summary>
        /// Get_ZTop and Get_ZBottom both take the layer as an untyped object and return an int.
        /// </summary>
        [DispId(0x7DA05)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Get_ZTop(object argLayer);
        [DispId(0x7DA06)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Get_ZBottom(object argLayer);
    }
}
