/*
 * Typed SetManager overload that upcasts the manager to Object and forwards it unchanged to the
 * interface's own untyped SetManager.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IModelEditorSelectionManagerControllerHelper
	{
		
		public static void SetManager(this IModelEditorSelectionManagerController modeleditorselectionmanagercontrollerIntf, IModelEditorSelectionManager argManager)
		{
			Object i = argManager;
			modeleditorselectionmanagercontrollerIntf.SetManager(i);
		}
	}
}
