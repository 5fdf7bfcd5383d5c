/*
 * Checks, adds and removes layer membership on an object class, sending each TV6_Layer as its int
 * value. Each call goes straight to the interface, with no duplicate or absence check here.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_ObjectClass1Helper
	{
		public static System.Boolean IsLayerMember(this IPCB_ObjectClass1 pcb_objectclass1Intf, TV6_Layer argL)
		{
			int argL_Conv = (int) argL;
			System.Boolean ret;
			ret = pcb_objectclass1Intf.IsLayerMember(argL_Conv);
			return ret;
		}

		public static void AddLayerMember(this IPCB_ObjectClass1 pcb_objectclass1Intf, TV6_Layer argL)
		{
			int argL_Conv = (int) argL;
			pcb_objectclass1Intf.AddLayerMember(argL_Conv);
		}

		public static void RemoveLayerMember(this IPCB_ObjectClass1 pcb_objectclass1Intf, TV6_Layer argL)
		{
			int argL_Conv = (int) argL;
			pcb_objectclass1Intf.RemoveLayerMember(argL_Conv);
		}

	}
}
