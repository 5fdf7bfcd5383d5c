/*
 * A rule that is also a primitive. It adds one boolean, EnforceLayerPairs, with a getter and a
 * setter.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerPairsRule : IPCB_Rule, IPCB_Primitive
    {
        [DispId(0x7BBAF)] bool GetState_EnforceLayerPairs();
        [DispId(0x7BBB0)] void SetState_EnforceLayerPairs(bool argValue);
    }
}
