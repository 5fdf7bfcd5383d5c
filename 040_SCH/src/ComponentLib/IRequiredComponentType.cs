/*
 * Holds three boolean flags for a required component type, Visible, IsRequired and IsReadOnly.
 * Each flag is read and written through its own Get/Set pair, bound by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IRequiredComponentType : IAbstractObject
	{
		[
			DispId(513435)
		]
		bool GetVisible();

		[
			DispId(513436)
		]
		void SetVisible(bool argValue);

		[
			DispId(513437)
		]
		bool GetIsRequired();

		[
			DispId(513438)
		]
		void SetIsRequired(bool argValue);

		[
			DispId(521559)
		]
		bool GetIsReadOnly();

		[
			DispId(521560)
		]
		void SetIsReadOnly(bool argValue);
	}
}
