/*
 * Declares a COM list of parameters that is bound late through IDispatch; the Add, Internal_Get
 * and Delete calls reach the host by DispId, on top of what IAbstractObjectList declares.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IParameterList : IAbstractObjectList
	{
		[
			DispId(510594),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(510595),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);

		[
			DispId(514085)
		]
		void Delete(int argI);
	}
}
