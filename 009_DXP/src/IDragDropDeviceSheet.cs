/*
 * Extends IDragDropObject with device sheet data: a parameter string plus loaded and drawn flags,
 * each flag having its own getter and setter.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDragDropDeviceSheet : IDragDropObject
    {
		[DispId(26)]
		string GetDeviceSheetParameters();
		[DispId(27)]
		bool GetDeviceSheetLoaded();
		[DispId(28)]
		bool GetDeviceSheetDrawn();
		[DispId(29)]
		void SetDeviceSheetLoaded(bool argValue);
		[DispId(30)]
		void SetDeviceSheetDrawn(bool argValue);
	}
}
