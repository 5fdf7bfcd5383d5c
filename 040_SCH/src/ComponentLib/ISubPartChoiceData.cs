/*
 * Holds one GUID string for a sub-part choice, read and written through a Get/Set pair bound by
 * DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface ISubPartChoiceData : IAbstractObject
	{
		[
			DispId(532214)
		]
		string GetGUID();

		[
			DispId(532221)
		]
		void SetGUID(string argValue);
	}
}
