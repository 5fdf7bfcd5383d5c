/*
 * Typed listener registration helpers: both upcast the listener to Object and forward it to the
 * interface's untyped methods, with registration also passing argModelID unchanged.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IModelEditorSelectionManagerHelper
	{
		
		public static void RegisterSelectionListener(this IModelEditorSelectionManager modeleditorselectionmanagerIntf, IModelEditorSelectionListener argListener, string argModelID)
		{
			Object i = argListener;
			modeleditorselectionmanagerIntf.RegisterSelectionListener(i, argModelID);
		}
		/// <summary>
		/// Takes no model ID, so the untyped call receives only the listener.
		/// </summary>
		public static void UnregisterSelectionListener(this IModelEditorSelectionManager modeleditorselectionmanagerIntf, IModelEditorSelectionListener argListener)
		{
			Object i = argListener;
			modeleditorselectionmanagerIntf.UnregisterSelectionListener(i);
		}
	}
}
