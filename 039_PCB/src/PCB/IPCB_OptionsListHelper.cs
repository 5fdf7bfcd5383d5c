/*
 * Inserts, deletes and looks up option sets in an options list. Options objects are passed as
 * plain objects. A lookup sends the TOptionsObjectId as an int and casts the result back.
 */
using System;

namespace PCB
{
	public static class IPCB_OptionsListHelper
	{
		public static void Insert(this IPCB_OptionsList pcb_optionslistIntf, IPCB_AbstractOptions argOptions)
		{
			System.Object argOptions_Conv = argOptions;
			pcb_optionslistIntf.Insert(argOptions_Conv);
		}

		public static void Delete(this IPCB_OptionsList pcb_optionslistIntf, IPCB_AbstractOptions argOptions)
		{
			System.Object argOptions_Conv = argOptions;
			pcb_optionslistIntf.Delete(argOptions_Conv);
		}

		public static IPCB_AbstractOptions GetState_OptionSet(this IPCB_OptionsList pcb_optionslistIntf, TOptionsObjectId argObjectId)
		{
			int argObjectId_Conv = (int) argObjectId;
			var interfaceObject = pcb_optionslistIntf.Internal_GetState_OptionSet(argObjectId_Conv);
			// Null comes back if the interface returns nothing or returns an object that is not an
			// IPCB_AbstractOptions.
			return(interfaceObject as IPCB_AbstractOptions);
		}

	}
}
