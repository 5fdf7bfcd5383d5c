/*
 * Extends the layer-stack base with visibility flags for the top and bottom dielectric. It also
 * adds hidden access to a board object, a layer object looked up by an int or IV7_Layer ID, the
 * top and bottom dielectric objects, and the top and bottom signal layers.
 */
using System.Runtime.InteropServices;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerStack : IPCB_LayerStackBase
    {
        /// <summary>
        /// The four ShowTop and ShowBot members form two getter and setter pairs. The getters sit
        /// at 0x7B569 and 0x7B56A, and the setters at 0x7B56B and 0x7B56C.
        /// </summary>
        [DispId(0x7B569)] bool GetState_ShowTopDielectric();
        [DispId(0x7B56A)] bool GetState_ShowBotDielectric();
        [DispId(0x7B56B)] void SetState_ShowTopDielectric(bool argValue);
        [DispId(0x7B56C)] void SetState_ShowBotDielectric(bool argValue);
        [DispId(0x7C217)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Board();
        /// <summary>
        /// Internal_LayerObject takes the layer as an int, and Internal_LayerObject_1 takes it as
        /// an IV7_Layer. These match the two ID forms that IPCB_LayerObject returns from
        /// Internal_V6_LayerID and Internal_V7_LayerID.
        /// </summary>
        [DispId(0x7C218)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_LayerObject(int argLayer);
        [DispId(0x7C219)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_LayerObject_1(IV7_Layer argLayer);
        [DispId(0x7C21A)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DielectricTop();
        [DispId(0x7C21B)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DielectricBottom();
        /// <summary>
        /// The signal-layer getters return IV7_Layer IDs, not layer objects. Pass one of them to
        /// Internal_LayerObject_1 to reach the object itself.
        /// </summary>
        [DispId(0x8008B)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] IV7_Layer Internal_GetState_TopSignalLayer();
        [DispId(0x8008C)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] IV7_Layer Internal_GetState_BottomSignalLayer();
    }
}
