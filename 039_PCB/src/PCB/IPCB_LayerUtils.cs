using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// A collection of utility functions for dealing with IV7_Layer enumerators.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LayerUtils
	{
		/// <summary>
		/// Returns a string describing the IV7_layer parameter.
		/// </summary>
		[DispId(504987)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		string AsString(IV7_Layer argL);
		/// <summary>
		/// Returns a IV7_Layer from a string describing the IV7_Layer parameter.
		/// </summary>
		[DispId(504988)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_FromString(string argS);
		/// <summary>
		/// Returns the short string describing the IV7_Layer parameter.
		/// </summary>
		[DispId(504989)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		string AsShortDisplayString(IV7_Layer argL);
		/// <summary>
		/// Returns a IV7_Layer from the short display string  describing the IV7_Layer parameter.
		/// </summary>
		[DispId(504990)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_FromShortDisplayString(string argS);
		/// <summary>
		/// Help determining whether of not the layer passed in is an electrical layer.
		/// </summary>
		[DispId(504991)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IsElectricalLayer(IV7_Layer argL);
		/// <summary>
		/// Help determining whether of not the layer passed in is a mid layer.
		/// </summary>
		[DispId(504992)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IsMidLayer(IV7_Layer argL);
		/// <summary>
		/// Help determining whether of not the layer passed in is a mechanical layer.
		/// </summary>
		[DispId(504993)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IsMechanicalLayer(IV7_Layer argL);
		/// <summary>
		/// Help determining whether of not the layer passed in is a signal layer.
		/// </summary>
		[DispId(504994)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IsSignalLayer(IV7_Layer argL);
		/// <summary>
		/// Help determining whether of not the layer passed in is an internal plane layer.
		/// </summary>
		[DispId(504995)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IsInternalPlaneLayer(IV7_Layer argL);
		/// <summary>
		/// Return the next layer in the list of layers based on the desitination layer type (V6 compliant).
		/// </summary>
		[DispId(504996)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_FirstLayerInRange(int argLayerType, object argUnAvaiableLayers);
		/// <summary>
		/// Retrieve a layer iterator that is 'V6 compliant' with LayerInRange filter is applied to only layers which can be predefined on V6 boards: Top Overlay, Mechanical 1-16, Top Paste, Top Solder, Keep Out, Bottom Paste, Bottom Solder, Bottom Overlay, Top Layer, "Bottom Layer", MultiLayer.
		/// </summary>
		[DispId(504997)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LayerIterator_PossibleLayers();
		/// <summary>
		/// Retrieve a layer iterator that is 'V6 partially compliant' with LayerInRange filter is applied to only layers predefined create before Summer 09 (V6.9): Top Overlay, Top Paste, Top Solder, Keep Out, Bottom Paste, Bottom Solder, Bottom Overlay, Top Layer, "Bottom Layer", MultiLayer, Mech1-32 (and top/bottom pairs have smart pairing in V6).
		/// </summary>
		[DispId(504998)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LayerIterator_PossibleSummer09Layers();
		/// <summary>
		/// Retrieve the layer V7_Layer corresponding to the I th mechanical layer.
		/// </summary>
		[DispId(504999)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_MechanicalLayer(uint argI);
	}
}
