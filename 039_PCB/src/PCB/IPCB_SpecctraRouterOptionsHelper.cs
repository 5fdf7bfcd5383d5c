/*
 * Typed wrappers over the router options: per-layer and global costs as TCCTCost, per-layer taxes
 * as doubles, and the sort kind and sort direction as TCCTSort and TCCTSortDir. Getters cast the
 * int the interface returns to the enum, and setters send enum values as ints. Per-layer methods
 * identify the layer by a TV6_Layer sent as its int value. Each getter has a setter with the same
 * property name, and both use the same int conversion.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_SpecctraRouterOptionsHelper
	{
		public static TCCTCost GetState_LayerCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
		{
			// The layer goes over as its int; TV6_Layer values are not mapped or checked here.
			int argL_Conv = (int) argL;
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_LayerCost(argL_Conv);
			// A cost the interface reports as an int with no named TCCTCost member still comes
			// back as that enum, because the cast does not validate.
			return (TCCTCost) ret;
		}

		public static TCCTCost GetState_LayerWWCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
		{
			int argL_Conv = (int) argL;
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_LayerWWCost(argL_Conv);
			return (TCCTCost) ret;
		}

		/// <summary>
		/// The global cost getters from here to the squeeze cost follow the same pattern with no
		/// layer argument: one Internal_ call and one enum cast.
		/// </summary>
		public static TCCTCost GetState_WwCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_WwCost();
			return (TCCTCost) ret;
		}

		public static TCCTCost GetState_CrossCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_CrossCost();
			return (TCCTCost) ret;
		}

		public static TCCTCost GetState_ViaCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_ViaCost();
			return (TCCTCost) ret;
		}

		public static TCCTCost GetState_OffGridCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_OffGridCost();
			return (TCCTCost) ret;
		}

		public static TCCTCost GetState_OffCenterCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_OffCenterCost();
			return (TCCTCost) ret;
		}

		public static TCCTCost GetState_SideExitCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_SideExitCost();
			return (TCCTCost) ret;
		}

		public static TCCTCost GetState_SqueezeCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_SqueezeCost();
			return (TCCTCost) ret;
		}

		public static System.Double GetState_LayerTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
		{
			int argL_Conv = (int) argL;
			System.Double ret;
			// Unlike the cost getters, this calls GetState_LayerTax directly and returns the
			// double as is, because no enum conversion is needed.
			ret = pcb_specctrarouteroptionsIntf.GetState_LayerTax(argL_Conv);
			return ret;
		}

		public static System.Double GetState_LayerWWTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
		{
			int argL_Conv = (int) argL;
			System.Double ret;
			ret = pcb_specctrarouteroptionsIntf.GetState_LayerWWTax(argL_Conv);
			return ret;
		}

		public static TCCTSort GetState_SortKind(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_SortKind();
			// Sort kind and sort direction are separate enums, read through separate calls.
			return (TCCTSort) ret;
		}

		public static TCCTSortDir GetState_SortDir(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
		{
			System.Int32 ret;
			ret = pcb_specctrarouteroptionsIntf.Internal_GetState_SortDir();
			return (TCCTSortDir) ret;
		}

		public static void SetState_LayerCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, TCCTCost argValue)
		{
			int argL_Conv = (int) argL;
			// The layer and the cost are both plain ints by the time of the call, layer first;
			// swapping them would still compile, so keep this order.
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_LayerCost(argL_Conv, argValue_Conv);
		}

		public static void SetState_LayerWWCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, TCCTCost argValue)
		{
			int argL_Conv = (int) argL;
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_LayerWWCost(argL_Conv, argValue_Conv);
		}

		public static void SetState_WwCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
		{
			int argValue_Conv = (int) argValue;
			// The global cost setters from here to the squeeze cost send only the cost's int, with
			// no layer.
			pcb_specctrarouteroptionsIntf.SetState_WwCost(argValue_Conv);
		}

		public static void SetState_CrossCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_CrossCost(argValue_Conv);
		}

		public static void SetState_ViaCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_ViaCost(argValue_Conv);
		}

		public static void SetState_OffGridCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_OffGridCost(argValue_Conv);
		}

		public static void SetState_OffCenterCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_OffCenterCost(argValue_Conv);
		}

		public static void SetState_SideExitCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_SideExitCost(argValue_Conv);
		}

		public static void SetState_SqueezeCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_SqueezeCost(argValue_Conv);
		}

		public static void SetState_LayerTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, System.Double argValue)
		{
			int argL_Conv = (int) argL;
			// The tax passes through unchanged; this wrapper does no range check on negative or
			// non-finite doubles.
			pcb_specctrarouteroptionsIntf.SetState_LayerTax(argL_Conv, argValue);
		}

		public static void SetState_LayerWWTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, System.Double argValue)
		{
			int argL_Conv = (int) argL;
			pcb_specctrarouteroptionsIntf.SetState_LayerWWTax(argL_Conv, argValue);
		}

		public static void SetState_SortKind(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTSort argValue)
		{
			int argValue_Conv = (int) argValue;
			// Setting the sort kind sends only that value; the sort direction has its own setter.
			pcb_specctrarouteroptionsIntf.SetState_SortKind(argValue_Conv);
		}

		public static void SetState_SortDir(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTSortDir argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_specctrarouteroptionsIntf.SetState_SortDir(argValue_Conv);
		}

	}
}
