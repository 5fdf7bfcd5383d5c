/*
 * Late-bound interface for a named sub-stack with main and flex flags and an ordered collection of
 * layers. Layers can be read by index, counted, created from a kind, inserted, added, deleted or
 * cleared. Layer objects pass as untyped object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_SubStack : ICMP_PCBObject, ICMP_Object
    {
        [DispId(526572)] string GetName();
        [DispId(526567)] void SetName(string argValue);
        [DispId(526569)] bool GetIsMain();
        [DispId(526587)] void SetIsMain(bool argValue);
        [DispId(526589)] bool GetIsFlex();
        [DispId(526564)] void SetIsFlex(bool argValue);
        [DispId(526568)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetLayer(int argIndex);
        [DispId(526590)] int GetLayerCount();
        /// <summary>
        /// Internal_AddNewLayer builds a layer from an int kind and returns it as object, while
        /// AddLayer below takes an existing layer object.
        /// </summary>
        [DispId(526770)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddNewLayer(int argKind);
        /// <summary>
        /// Both insert methods take as their first argument the index that the layer goes before.
        /// </summary>
        [DispId(526772)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_InsertNewLayer(int argBeforeIndex, int argKind);
        [DispId(526580)] void DeleteLayer(int argIndex);
        [DispId(526625)] void ClearLayers();
        [DispId(526594)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void AddLayer(object argLayer);
        [DispId(527117)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void InsertLayer(int argBeforeIndex, object argLayer);
    }
}
