using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Layer helpers that take and return IV7_Layer values. AsString pairs with
    /// Internal_FromString, and AsShortDisplayString pairs with Internal_FromShortDisplayString, so
    /// a string should be parsed back with the partner of the call that produced it.
    /// Internal_FirstLayerInRange skips every layer in argUnAvaiableLayers within the range chosen
    /// by argLayerType. The two iterator calls return untyped objects that must be cast before use.
    /// Internal_MechanicalLayer takes an unsigned index and maps it to a mechanical layer value.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerUtils
    {
        /// <summary>
        ///  Returns a string representation of the given layer
        /// </summary>
        [DispId(504987)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string AsString(
            IV7_Layer argL);

        /// <summary>
        ///  Returns the layer represented by the string
        /// </summary>
        [DispId(504988)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_FromString(string argS);

        /// <summary>
        ///  Returns a short-hand version of a layer name
        /// </summary>
        [DispId(504989)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string AsShortDisplayString(
            IV7_Layer argL);

        /// <summary>
        ///  Returns the layer represented by the sorthand string
        /// </summary>
        [DispId(504990)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_FromShortDisplayString(string argS);

        /// <summary>
        ///  Returns True if the layer is electical, false otherwise.
        /// </summary>
        [DispId(504991)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsElectricalLayer(
            IV7_Layer argL);

        /// <summary>
        ///  Returns True if the layer is a mid layer, false otherwise.
        /// </summary>
        [DispId(504992)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsMidLayer(
            IV7_Layer argL);

        /// <summary>
        ///  Returns True if the layer is mechanical, false otherwise.
        /// </summary>
        [DispId(504993)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsMechanicalLayer(
            IV7_Layer argL);

        /// <summary>
        ///  Returns True if the layer is a signal layer, false otherwise.
        /// </summary>
        [DispId(504994)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsSignalLayer(
            IV7_Layer argL);

        /// <summary>
        ///  Returns True if the layer is a internal plane, false otherwise.
        /// </summary>
        [DispId(504995)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsInternalPlaneLayer(
            IV7_Layer argL);

        /// <summary>
        ///  return the first layer in the layer range that is not part of the argUnAvaiableLayers.
        /// </summary>
        [DispId(504996)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_FirstLayerInRange(
            int argLayerType,
            object argUnAvaiableLayers);

        /// <summary>
        ///  return all possible layers
        /// </summary>
        [DispId(504997)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LayerIterator_PossibleLayers();

        /// <summary>
        ///  return all possible layers available in summer09
        /// </summary>
        [DispId(504998)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LayerIterator_PossibleSummer09Layers();

        /// <summary>
        ///  Given an interger converts it into a TIPCB_MechanicalLayer enumerated value.
        /// </summary>
        [DispId(504999)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_MechanicalLayer(
            uint argI);
    }
}
