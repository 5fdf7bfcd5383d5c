/*
 * Declares a read-only dispatch view of a violation primitive: its name, two descriptions, its
 * rule and two primitive slots as untyped objects, and a redundancy test. There are no setters in
 * this interface.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_Violation
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_Violation : IPCB_Primitive
	{
		[DispId(505459)]
		string GetState_Name();

		[DispId(505460)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Rule();

		[DispId(505461)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Primitive1();

		[DispId(505462)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Primitive2();

		[DispId(505463)]
		string GetState_Description();

		[DispId(505464)]
		bool IsRedundant();

		[DispId(505465)]
		string GetState_ShortDescriptorString();
	}
}
