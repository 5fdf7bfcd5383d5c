/*
 * Lets callers pass a typed schematic model and component to InitModel by upcasting both to Object
 * for the untyped overload.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IModelEditor4Helper
	{
		
		public static bool InitModel(this IModelEditor4 modeleditor4Intf, ISch_Implementation argSchModel, ISch_Component argSchComp)
		{
			Object i = argSchModel;
			Object j = argSchComp;
			return modeleditor4Intf.InitModel(i, j);
		}
	}
}
