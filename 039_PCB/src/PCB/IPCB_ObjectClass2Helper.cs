/*
 * Typed wrappers over the second object-class interface: a membership test for a primitive, a
 * member name by kind and index, and a member count by kind. The kind enums are sent as ints.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_ObjectClass2Helper
	{
		public static System.Boolean IsMember_1(this IPCB_ObjectClass2 pcb_objectclass2Intf, IPCB_Primitive argP)
		{
			System.Object argP_Conv = argP;
			System.Boolean ret;
			ret = pcb_objectclass2Intf.IsMember_1(argP_Conv);
			return ret;
		}

		public static System.String GetState_MemberName_1(this IPCB_ObjectClass2 pcb_objectclass2Intf, TClassMemberKind argKind, System.Int32 argI)
		{
			int argKind_Conv = (int) argKind;
			System.String ret;
			// argI reaches the interface unchecked; this method does not compare it with
			// GetState_MembersCountByKind.
			ret = pcb_objectclass2Intf.GetState_MemberName_1(argKind_Conv, argI);
			return ret;
		}

		public static System.Int32 GetState_MembersCountByKind(this IPCB_ObjectClass2 pcb_objectclass2Intf, TClassMemberKind argKind)
		{
			int argKind_Conv = (int) argKind;
			System.Int32 ret;
			ret = pcb_objectclass2Intf.GetState_MembersCountByKind(argKind_Conv);
			return ret;
		}

	}
}
