/*
 * Declares hidden dispatch members that read and write a via structure type as an int and a via
 * structure as untyped object, plus a replica getter. The structure setter takes object, so
 * nothing in the signature restricts what is passed. Internal_GetViaStructureReplica is a separate
 * call from Internal_GetState_ViaStructure.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_ViaStructureSupport
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViaStructureSupport
	{
		[DispId(525008)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_ViaStructureType();

		[DispId(525009)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_ViaStructureType(int argValue);

		[DispId(525010)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_ViaStructure();

		[DispId(525011)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_ViaStructure(object argValue);

		[DispId(525012)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetViaStructureReplica();
	}
}
