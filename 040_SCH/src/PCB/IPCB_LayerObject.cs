/*
 * Describes one layer: its name, a flag for use by primitives, whether it is in a layer stack, and
 * hidden access to its ID and a stack object. The name and the used flag each have a getter and a
 * setter, and the rest are read-only.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerObject
    {
        [DispId(0x7B38D)] string GetState_LayerName();
        [DispId(0x7B390)] bool GetState_UsedByPrims();
        [DispId(0x7B395)] void SetState_LayerName(string argName);
        [DispId(0x7B397)] void SetState_UsedByPrims(bool argValue);
        [DispId(0x7B39B)] bool IsInLayerStack();
        /// <summary>
        /// The layer ID comes in two forms: an IV7_Layer from Internal_V7_LayerID and an int from
        /// Internal_V6_LayerID. These are separate calls, so a caller that needs both forms makes
        /// both calls.
        /// </summary>
        [DispId(0x7B39C)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] IV7_Layer Internal_V7_LayerID();
        [DispId(0x7C20A)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Internal_V6_LayerID();
        [DispId(0x7C20B)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_LayerStack();
        /// <summary>
        /// Unlike the other getters here, this one takes an int argument as well as returning a
        /// string.
        /// </summary>
        [DispId(0x7D95E)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] string GetState_LayerDisplayName(int argValue);
    }
}
