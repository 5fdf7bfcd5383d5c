/*
 * Combines the electrical, physical and base layer interfaces. It adds hidden calls for a
 * dielectric object, an int layer ID, and a displayed flag. Both the getter and setter of that
 * flag take a board argument, so reading back a value means passing the same board that was used
 * when setting it.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerObject_V7 : IPCB_ElectricalLayer, IPCB_PhysicalLayer, IPCB_LayerObject
    {
        [DispId(0x7C23B)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_Dielectric();
        [DispId(0x7C23C)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] bool GetState_IsDisplayed(object argBoard);
        [DispId(0x7C23D)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Internal_LayerId();
        [DispId(0x7C23E)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] void SetState_IsDisplayed(object argBoard, bool argValue);
    }
}
